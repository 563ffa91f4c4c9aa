/*
 * Exposes UnityEngine.Collider to Lua under a name fetched from AiVF0Wc6T, with Component as the
 * base type. Register pairs four methods and seven fields with static callbacks. Five fields
 * (enabled, isTrigger, contactOffset, material and sharedMaterial) have a getter and a setter,
 * while attachedRigidbody and bounds are read-only. Each callback casts the object at stack slot 1
 * to Collider, forwards to the Unity member and returns the number of values it pushed. Getters
 * read only slot 1; setters take the new value from slot 3.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using UnityEngine;

    public class ColliderWrap
    {
        public ColliderWrap()
        {
        }

        /// <summary>
        /// The New and GetClassType entries use the same AiVF0Wc6T keys as in ClientStageUnitWrap.
        /// The other names and the library name use keys of their own.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(ColliderWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(ColliderWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E2D0), new LuaCSFunction(ColliderWrap.ClosestPointOnBounds)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E2FC), new LuaCSFunction(ColliderWrap.Raycast)) };
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x35F86), new LuaCSFunction(ColliderWrap.get_enabled), new LuaCSFunction(ColliderWrap.set_enabled)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E30E), new LuaCSFunction(ColliderWrap.get_attachedRigidbody), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E334), new LuaCSFunction(ColliderWrap.get_isTrigger), new LuaCSFunction(ColliderWrap.set_isTrigger)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E34A), new LuaCSFunction(ColliderWrap.get_contactOffset), new LuaCSFunction(ColliderWrap.set_contactOffset)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E368), new LuaCSFunction(ColliderWrap.get_material), new LuaCSFunction(ColliderWrap.set_material)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E37C), new LuaCSFunction(ColliderWrap.get_sharedMaterial), new LuaCSFunction(ColliderWrap.set_sharedMaterial)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E39C), new LuaCSFunction(ColliderWrap.get_bounds), null) };
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E3AC), typeof(Collider), methods, fields, typeof(Component));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ClosestPointOnBounds(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                Collider netObject = (Collider) LuaManager.GetNetObject(L, 1);
                Vector3 position = LuaManager.GetVector3(L, 2);
                Vector3 vector2 = netObject.ClosestPointOnBounds(position);
                LuaManager.Push(L, vector2);
                return 1;
            }
            // With any other count, for example a single argument, the error message gets that
            // count appended.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E43E) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_attachedRigidbody(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E534));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.attachedRigidbody);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_bounds(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E846));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.bounds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_contactOffset(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E63A));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.contactOffset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_enabled(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x36122));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.enabled);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isTrigger(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E596));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.isTrigger);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_material(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E6EE));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.material);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_sharedMaterial(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E78E));
            }
            Collider collider = (Collider) luaObject;
            LuaManager.Push(L, collider.sharedMaterial);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Collider));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                Collider o = new Collider();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E3D8) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Raycast(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 4)
            {
                RaycastHit hit;
                Collider netObject = (Collider) LuaManager.GetNetObject(L, 1);
                Ray ray = (Ray) LuaManager.GetNetObject(L, 2);
                // The value read from slot 3 is overwritten by the out argument of
                // Collider.Raycast below, so the argument only has to pass the cast.
                hit = (RaycastHit) LuaManager.GetNetObject(L, 3);
                // The Lua number is cast to float because Collider.Raycast takes a float distance.
                float maxDistance = (float) LuaManager.GetNumber(L, 4);
                // Collider.Raycast tests the ray against this one collider only, not the whole
                // scene.
                bool flag = netObject.Raycast(ray, out hit, maxDistance);
                LuaDLL.lua_pushboolean(L, flag);
                LuaManager.Push(L, hit);
                return 2;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E4C6) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_enabled(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x36170));
            }
            Collider collider = (Collider) luaObject;
            collider.enabled = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_isTrigger(IntPtr L)
        {
            // Same convention as set_enabled, assigning isTrigger from the boolean at slot 3.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E5E8));
            }
            Collider collider = (Collider) luaObject;
            collider.isTrigger = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_contactOffset(IntPtr L)
        {
            // The number at slot 3 is cast to float before it is assigned to contactOffset.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E694));
            }
            Collider collider = (Collider) luaObject;
            collider.contactOffset = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_material(IntPtr L)
        {
            // Slot 3 is cast to PhysicMaterial, so assigning a value of another type throws
            // InvalidCastException.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E73E));
            }
            Collider collider = (Collider) luaObject;
            collider.material = (PhysicMaterial) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_sharedMaterial(IntPtr L)
        {
            // Same as set_material, but it assigns sharedMaterial instead.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E7EA));
            }
            Collider collider = (Collider) luaObject;
            collider.sharedMaterial = (PhysicMaterial) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
