/*
 * Exposes Unique.TransformObject to Lua scripts. Register hands the Lua runtime a name-to-callback
 * table of methods and a getter/setter table of properties. Every callback follows the same
 * pattern: it reads the argument count with lua_gettop and picks an overload by that count. Where
 * two overloads share a count, a CheckTypes test breaks the tie. The callback takes the receiver
 * from slot 1 and the remaining arguments from later slots, calls the matching TransformObject
 * method and pushes any result. The int each callback returns is the number of values it pushed
 * for Lua, and a count that matches no overload raises a Lua error naming the method.
 */
namespace Lua.AutoWrap
{
    using System;
    using Unique;
    using UnityEngine;
    using LuaInterface;

    /// <summary>
    /// A bridge with no state of its own: every member that does work is static, so calls share
    /// nothing except the Lua state and the wrapped objects passed in.
    /// </summary>
    public class TransformObjectWrap
    {
        public TransformObjectWrap()
        {
        }

        /// <summary>
        /// Builds both registration tables and passes them to RegisterLib in a single call. The
        /// string in each LuaMethod or LuaField is the name Lua code uses. Renaming a C# callback
        /// only needs the matching delegate here updated, but changing a string changes the name
        /// scripts must call.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry binds a Lua-visible name to a private static callback below. The
            // callbacks are private, so one left out of this array has no other route in from Lua
            // through this class.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] { 
                new Lua.LuaMethod("New", new LuaCSFunction(TransformObjectWrap.New)), new Lua.LuaMethod("GetClassType", new LuaCSFunction(TransformObjectWrap.GetClassType)), new Lua.LuaMethod("AttachChild", new LuaCSFunction(TransformObjectWrap.AttachChild)), new Lua.LuaMethod("Destroy", new LuaCSFunction(TransformObjectWrap.Destroy)), new Lua.LuaMethod("DetachChild", new LuaCSFunction(TransformObjectWrap.DetachChild)), new Lua.LuaMethod("GetChildCount", new LuaCSFunction(TransformObjectWrap.GetChildCount)), new Lua.LuaMethod("GetEulerAngles", new LuaCSFunction(TransformObjectWrap.GetEulerAngles)), new Lua.LuaMethod("GetForward", new LuaCSFunction(TransformObjectWrap.GetForward)), new Lua.LuaMethod("GetInstanceID", new LuaCSFunction(TransformObjectWrap.GetInstanceID)), new Lua.LuaMethod("GetLocalToWorldMatrix", new LuaCSFunction(TransformObjectWrap.GetLocalToWorldMatrix)), new Lua.LuaMethod("GetParent", new LuaCSFunction(TransformObjectWrap.GetParent)), new Lua.LuaMethod("GetPosition", new LuaCSFunction(TransformObjectWrap.GetPosition)), new Lua.LuaMethod("GetRight", new LuaCSFunction(TransformObjectWrap.GetRight)), new Lua.LuaMethod("GetRotation", new LuaCSFunction(TransformObjectWrap.GetRotation)), new Lua.LuaMethod("GetScale", new LuaCSFunction(TransformObjectWrap.GetScale)), new Lua.LuaMethod("GetUp", new LuaCSFunction(TransformObjectWrap.GetUp)), 
                new Lua.LuaMethod("GetWorldToLocalMatrix", new LuaCSFunction(TransformObjectWrap.GetWorldToLocalMatrix)), new Lua.LuaMethod("ResetRotateTimer", new LuaCSFunction(TransformObjectWrap.ResetRotateTimer)), new Lua.LuaMethod("ResetScaleTimer", new LuaCSFunction(TransformObjectWrap.ResetScaleTimer)), new Lua.LuaMethod("ResetTransformTimer", new LuaCSFunction(TransformObjectWrap.ResetTransformTimer)), new Lua.LuaMethod("ResetTranslateTimer", new LuaCSFunction(TransformObjectWrap.ResetTranslateTimer)), new Lua.LuaMethod("RotateTo", new LuaCSFunction(TransformObjectWrap.RotateTo)), new Lua.LuaMethod("RotateToH", new LuaCSFunction(TransformObjectWrap.RotateToH)), new Lua.LuaMethod("ScaleTo", new LuaCSFunction(TransformObjectWrap.ScaleTo)), new Lua.LuaMethod("SetEulerAngles", new LuaCSFunction(TransformObjectWrap.SetEulerAngles)), new Lua.LuaMethod("SetParent", new LuaCSFunction(TransformObjectWrap.SetParent)), new Lua.LuaMethod("SetPosition", new LuaCSFunction(TransformObjectWrap.SetPosition)), new Lua.LuaMethod("SetRotation", new LuaCSFunction(TransformObjectWrap.SetRotation)), new Lua.LuaMethod("SetRotationH", new LuaCSFunction(TransformObjectWrap.SetRotationH)), new Lua.LuaMethod("SetScale", new LuaCSFunction(TransformObjectWrap.SetScale)), new Lua.LuaMethod("Tick", new LuaCSFunction(TransformObjectWrap.Tick)), new Lua.LuaMethod("TranslateTo", new LuaCSFunction(TransformObjectWrap.TranslateTo))
             };
            // Active registers both a getter and a setter. _UnityGameObject and IsDestroyed pass
            // null in the setter slot, so this wrapper gives Lua no way to write them.
            Lua.LuaField[] fields = new Lua.LuaField[] { new Lua.LuaField("Active", new LuaCSFunction(TransformObjectWrap.get_Active), new LuaCSFunction(TransformObjectWrap.set_Active)), new Lua.LuaField("_UnityGameObject", new LuaCSFunction(TransformObjectWrap.get__UnityGameObject), null), new Lua.LuaField("IsDestroyed", new LuaCSFunction(TransformObjectWrap.get_IsDestroyed), null) };
            // Ties the Lua name Unique.TransformObject, the CLR type and both tables together,
            // with System.Object given as the base type argument.
            Lua.LuaManager.RegisterLib(L, "Unique.TransformObject", typeof(Unique.TransformObject), methods, fields, typeof(System.Object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method as a callback target for native code.
        /// Ahead-of-time compiled Unity players need this for delegates handed to the native Lua
        /// library, so every callback below carries it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // The argument count alone chooses the constructor. No type test is made here, unlike
            // in AttachChild.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // With no arguments, the object is built with null as its GameObject; what a
                // TransformObject does without one is up to its constructor.
                Unique.TransformObject created = new Unique.TransformObject(null);
                LuaManager.Push(L, created);
                return 1;
            }
            if (count == 1)
            {
                // Slot 1 is cast straight to GameObject. A nil argument arrives as null and is
                // accepted, while an object of another type makes the cast throw
                // InvalidCastException rather than raise a Lua argument error.
                UnityEngine.GameObject objectWhoHasMe = (UnityEngine.GameObject) LuaManager.GetNetObject(L, 1);
                Unique.TransformObject created = new Unique.TransformObject(objectWhoHasMe);
                LuaManager.Push(L, created);
                return 1;
            }
            // Any count above 1 ends here, with the count appended to the message text.
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.New" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Ignores any arguments and always pushes exactly one value, the CLR Type of
            // TransformObject.
            LuaManager.Push(L, typeof(Unique.TransformObject));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AttachChild(IntPtr L)
        {
            // Six overloads share three counts. At each count the Transform form is tried first
            // with CheckTypes, and the TransformObject form is the fallback. The typed branch must
            // stay first, because the fallback casts slot 2 to TransformObject without checking.
            // For example, obj:AttachChild(t, {0,1,0}) with t a Transform gives count 3 (the colon
            // puts obj in slot 1). CheckTypes then matches Transform and LuaTable, and
            // AttachChild(Transform, Vector3) runs.
            int count = LuaDLL.lua_gettop(L);
            // CheckTypes starts at slot 1, so the receiver's type is tested as well. Vector3 and
            // Quaternion arguments are expected as Lua tables, which is why the later slots are
            // tested against LuaTable.
            if ((count == 2) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(UnityEngine.Transform)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform child = (UnityEngine.Transform) LuaManager.GetNetObject(L, 2);
                netObject.AttachChild(child);
                return 0;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // Reached when slot 2 failed the Transform test. Anything that is neither a
                // TransformObject nor nil makes this cast throw InvalidCastException.
                Unique.TransformObject target = (Unique.TransformObject) LuaManager.GetNetObject(L, 2);
                netObject.AttachChild(target);
                return 0;
            }
            if ((count == 3) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(UnityEngine.Transform), typeof(LuaTable)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform child = (UnityEngine.Transform) LuaManager.GetNetObject(L, 2);
                // GetVector3 converts the table in slot 3. At this count the overload without a
                // rotation is called.
                Vector3 position = LuaManager.GetVector3(L, 3);
                netObject.AttachChild(child, position);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                Unique.TransformObject target = (Unique.TransformObject) LuaManager.GetNetObject(L, 2);
                Vector3 position = LuaManager.GetVector3(L, 3);
                netObject.AttachChild(target, position);
                return 0;
            }
            if ((count == 4) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(UnityEngine.Transform), typeof(LuaTable), typeof(LuaTable)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform child = (UnityEngine.Transform) LuaManager.GetNetObject(L, 2);
                Vector3 position = LuaManager.GetVector3(L, 3);
                // The rotation table in slot 4 is read as a Quaternion and passed to the overload
                // that takes both position and rotation.
                Quaternion rotation = LuaManager.GetQuaternion(L, 4);
                netObject.AttachChild(child, position, rotation);
                return 0;
            }
            if (count == 4)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                Unique.TransformObject target = (Unique.TransformObject) LuaManager.GetNetObject(L, 2);
                Vector3 position = LuaManager.GetVector3(L, 3);
                Quaternion rotation = LuaManager.GetQuaternion(L, 4);
                netObject.AttachChild(target, position, rotation);
                return 0;
            }
            // Counts 0, 1 and anything above 4 reach this error.
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.AttachChild" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Destroy(IntPtr L)
        {
            // Only the receiver is accepted. Any extra argument makes the count differ from 1 and
            // raises an error instead of being ignored.
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                netObject.Destroy();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.Destroy" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DetachChild(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Mirrors AttachChild at count 2: a Transform child is tested for first, and anything
            // else is cast to TransformObject.
            if ((count == 2) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(UnityEngine.Transform)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform child = (UnityEngine.Transform) LuaManager.GetNetObject(L, 2);
                netObject.DetachChild(child);
                return 0;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                Unique.TransformObject target = (Unique.TransformObject) LuaManager.GetNetObject(L, 2);
                netObject.DetachChild(target);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.DetachChild" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetChildCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                int childCount = netObject.GetChildCount();
                // The int count widens to the double that lua_pushnumber takes, so a transform
                // with 3 children returns the number 3 to Lua.
                LuaDLL.lua_pushnumber(L, childCount);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetChildCount" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetEulerAngles(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // With no space argument, Euler angles are read in world space. GetPosition and
                // GetRotation use the same default.
                UnityEngine.Vector3 eulerAngles = netObject.GetEulerAngles(UnityEngine.Space.World);
                LuaManager.Push(L, eulerAngles);
                return 1;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // The space arrives as a Lua number, is truncated to int and cast to
                // UnityEngine.Space, where World is 0 and Self is 1. So 1.7 truncates to 1 and
                // selects Self. A C# enum cast does no range check, so 2 passes through as a Space
                // value with no named member.
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 2));
                UnityEngine.Vector3 eulerAngles = netObject.GetEulerAngles(relativeTo);
                LuaManager.Push(L, eulerAngles);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetEulerAngles" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetForward(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // GetForward, GetRight and GetUp take only the receiver and return the direction
                // with no space argument.
                UnityEngine.Vector3 forward = netObject.GetForward();
                LuaManager.Push(L, forward);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetForward" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetInstanceID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                int instanceID = netObject.GetInstanceID();
                // Like the child count, the instance id reaches Lua as a number.
                LuaDLL.lua_pushnumber(L, instanceID);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetInstanceID" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetLocalToWorldMatrix(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Matrix4x4 localToWorldMatrix = netObject.GetLocalToWorldMatrix();
                // The Matrix4x4 goes to LuaManager.Push, which decides its Lua form. Lua always
                // gets one value back.
                LuaManager.Push(L, localToWorldMatrix);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetLocalToWorldMatrix" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetParent(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform parent = netObject.GetParent();
                // Whatever GetParent returns, including null, is pushed unchanged.
                LuaManager.Push(L, parent);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetParent" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 position = netObject.GetPosition(UnityEngine.Space.World);
                LuaManager.Push(L, position);
                return 1;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 2));
                UnityEngine.Vector3 position = netObject.GetPosition(relativeTo);
                LuaManager.Push(L, position);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetPosition" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 right = netObject.GetRight();
                LuaManager.Push(L, right);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetRight" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Quaternion rotation = netObject.GetRotation(UnityEngine.Space.World);
                LuaManager.Push(L, rotation);
                return 1;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 2));
                UnityEngine.Quaternion rotation = netObject.GetRotation(relativeTo);
                LuaManager.Push(L, rotation);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetRotation" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetScale(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // Unlike position, rotation and Euler angles, scale defaults to Space.Self when no
                // space argument is given.
                UnityEngine.Vector3 scale = netObject.GetScale(UnityEngine.Space.Self);
                LuaManager.Push(L, scale);
                return 1;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 2));
                UnityEngine.Vector3 scale = netObject.GetScale(relativeTo);
                LuaManager.Push(L, scale);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetScale" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetUp(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 up = netObject.GetUp();
                LuaManager.Push(L, up);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetUp" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetWorldToLocalMatrix(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Matrix4x4 worldToLocalMatrix = netObject.GetWorldToLocalMatrix();
                LuaManager.Push(L, worldToLocalMatrix);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.GetWorldToLocalMatrix" + count);
            return 0;
        }

        /// <summary>
        /// Each Reset*Timer wrapper accepts only the receiver and forwards the call with no
        /// arguments. It pushes nothing, so it returns 0 values to Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ResetRotateTimer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                netObject.ResetRotateTimer();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.ResetRotateTimer" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ResetScaleTimer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                netObject.ResetScaleTimer();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.ResetScaleTimer" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ResetTransformTimer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                netObject.ResetTransformTimer();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.ResetTransformTimer" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ResetTranslateTimer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                netObject.ResetTranslateTimer();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.ResetTranslateTimer" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int RotateTo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // The count decides the form, and no type test is made. At count 3, slot 2 is read as
            // a Quaternion target; at count 4, slots 2 and 3 are read as from and to Vector3
            // values. For example, obj:RotateTo({0,90,0}, {0,180,0}, 0.5) has count 4 and calls
            // RotateTo(Vector3, Vector3, 0.5f).
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Quaternion to = LuaManager.GetQuaternion(L, 2);
                // The duration is narrowed from Lua's double to float here, and is passed on
                // without any range check.
                float time = (float) LuaManager.GetNumber(L, 3);
                netObject.RotateTo(to, time);
                return 0;
            }
            if (count == 4)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 from = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 to = LuaManager.GetVector3(L, 3);
                float time = (float) LuaManager.GetNumber(L, 4);
                netObject.RotateTo(from, to, time);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.RotateTo" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int RotateToH(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                // RotateToH takes only a Vector3 target and a duration; it has no Quaternion form.
                UnityEngine.Vector3 to = LuaManager.GetVector3(L, 2);
                float time = (float) LuaManager.GetNumber(L, 3);
                netObject.RotateToH(to, time);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.RotateToH" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ScaleTo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Both ScaleTo forms take three arguments, so CheckTypes decides. A table in slot 2
            // with a float-typed slot 3 selects per-axis Vector3 scaling, and any other
            // three-argument call reads slot 2 as a number for uniform scale. For example,
            // obj:ScaleTo(2, 0.3) fails the LuaTable test and calls ScaleTo(2f, 0.3f).
            if ((count == 3) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(LuaTable), typeof(float)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 to = LuaManager.GetVector3(L, 2);
                float time = (float) LuaManager.GetNumber(L, 3);
                netObject.ScaleTo(to, time);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                float to = (float) LuaManager.GetNumber(L, 2);
                float time = (float) LuaManager.GetNumber(L, 3);
                netObject.ScaleTo(to, time);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.ScaleTo" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetEulerAngles(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 eulerAngles = LuaManager.GetVector3(L, 2);
                // With no space argument, Euler angles are set in world space, matching the
                // GetEulerAngles default.
                netObject.SetEulerAngles(eulerAngles, UnityEngine.Space.World);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 eulerAngles = LuaManager.GetVector3(L, 2);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 3));
                netObject.SetEulerAngles(eulerAngles, relativeTo);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetEulerAngles" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetParent(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Slot 2 is cast straight to Transform, and nil arrives as null. Unlike AttachChild,
            // this method has no TransformObject overload.
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform newParent = (UnityEngine.Transform) LuaManager.GetNetObject(L, 2);
                netObject.SetParent(newParent);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetParent" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 position = LuaManager.GetVector3(L, 2);
                // With two arguments, the one-parameter SetPosition overload runs, so the space is
                // whatever that overload uses, not a value chosen here.
                netObject.SetPosition(position);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 position = LuaManager.GetVector3(L, 2);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 3));
                netObject.SetPosition(position, relativeTo);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetPosition" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Three forms. At count 2, a Quaternion is set in world space. At count 3, a table
            // followed by an int selects a Quaternion with an explicit space. Any other count-3
            // call reads slots 2 and 3 as from and to Vector3 values. The int test on slot 3 is
            // what separates obj:SetRotation(q, 1) from obj:SetRotation(a, b), so the typed branch
            // must stay before the fallback.
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Quaternion rotation = LuaManager.GetQuaternion(L, 2);
                netObject.SetRotation(rotation, UnityEngine.Space.World);
                return 0;
            }
            if ((count == 3) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(LuaTable), typeof(int)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Quaternion rotation = LuaManager.GetQuaternion(L, 2);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 3));
                netObject.SetRotation(rotation, relativeTo);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 from = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 to = LuaManager.GetVector3(L, 3);
                netObject.SetRotation(from, to);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetRotation" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetRotationH(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 vector = LuaManager.GetVector3(L, 2);
                // The vector is forwarded unchanged, with no space argument.
                netObject.SetRotationH(vector);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetRotationH" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetScale(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Four forms over counts 2 and 3. At each count, a LuaTable in slot 2 selects Vector3
            // scale, and anything else is read as a number for uniform scale. The space defaults
            // to Self unless slot 3 supplies it. For example, obj:SetScale(0.5, 0) fails the table
            // test at count 3 and calls SetScale(0.5f, Space.World).
            if ((count == 2) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(LuaTable)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 scale = LuaManager.GetVector3(L, 2);
                netObject.SetScale(scale, UnityEngine.Space.Self);
                return 0;
            }
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                float scale = (float) LuaManager.GetNumber(L, 2);
                netObject.SetScale(scale, UnityEngine.Space.Self);
                return 0;
            }
            if ((count == 3) && LuaManager.CheckTypes(L, 1, typeof(Unique.TransformObject), typeof(LuaTable), typeof(int)))
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 scale = LuaManager.GetVector3(L, 2);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 3));
                netObject.SetScale(scale, relativeTo);
                return 0;
            }
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                float scale = (float) LuaManager.GetNumber(L, 2);
                UnityEngine.Space relativeTo = (UnityEngine.Space) ((int) LuaManager.GetNumber(L, 3));
                netObject.SetScale(scale, relativeTo);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.SetScale" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            // The time step arrives as a Lua number and is narrowed to float. This wrapper does no
            // clamping, so zero or negative values reach TransformObject.Tick unchanged.
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                float dt = (float) LuaManager.GetNumber(L, 2);
                netObject.Tick(dt);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.Tick" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int TranslateTo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Takes exactly a vector and a duration. Unlike SetPosition, there is no count that
            // adds a space argument.
            if (count == 3)
            {
                Unique.TransformObject netObject = (Unique.TransformObject) LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 relative = LuaManager.GetVector3(L, 2);
                float time = (float) LuaManager.GetNumber(L, 3);
                netObject.TranslateTo(relative, time);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.TransformObject.TranslateTo" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_Active(IntPtr L)
        {
            // Property accessors read slot 1 with GetLuaObject rather than GetNetObject, and check
            // for null themselves. A null result raises a Lua error before the cast and the
            // property access.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "invalid arguments to 'Active', it's not UnityEngine.Vector3");
            }
            // A non-null object of another type passes the null check and makes this cast throw
            // InvalidCastException.
            Unique.TransformObject transformObject = (Unique.TransformObject)luaObject;
            LuaManager.Push(L, transformObject.Active);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_Active(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "invalid arguments to 'Active', it's not Lua.AutoWrap.TransformObjectWrap");
            }
            Unique.TransformObject transformObject = (Unique.TransformObject)luaObject;
            // The new value is read from slot 3, after the object in slot 1. Slot 2 is never read
            // by this setter, so the value must not be moved into it.
            transformObject.Active = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get__UnityGameObject(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "invalid arguments to '_UnityGameObject', it's not Lua.AutoWrap.TransformObjectWrap");
            }
            Unique.TransformObject transformObject = (Unique.TransformObject)luaObject;
            // Read-only from Lua. The GameObject the TransformObject exposes is pushed as it is,
            // null included.
            LuaManager.Push(L, transformObject._UnityGameObject);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsDestroyed(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "invalid arguments to 'IsDestroyed', it's not Lua.AutoWrap.TransformObjectWrap");
            }
            Unique.TransformObject transformObject = (Unique.TransformObject)luaObject;
            // Like _UnityGameObject, this property has no setter registered, so Lua can only read
            // the flag.
            LuaManager.Push(L, transformObject.IsDestroyed);
            return 1;
        }
    }
}
