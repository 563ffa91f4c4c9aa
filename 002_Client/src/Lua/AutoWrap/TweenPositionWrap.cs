/*
 * Exposes the TweenPosition component to Lua scripts. Register binds static callbacks and property
 * accessors into a Lua library whose base type is UITweener. Each callback reads its arguments off
 * the Lua stack and converts them to .NET values through LuaManager. It then calls either the
 * tween itself or the ExtendedTweenPosition helpers, and pushes any result back. The int each
 * callback returns is how many values it left on the stack for Lua, here zero or one. Register
 * must have run before a script can reach any of these callbacks.
 */
namespace Lua.AutoWrap
{
    using Lua;
    using LuaInterface;
    using System;
    using UnityEngine;

    public class TweenPositionWrap
    {
        /// <summary>
        /// Builds two tables, one of method callbacks and one of property accessors, each keyed by
        /// a name taken from the numeric string lookup. It hands both to LuaManager.RegisterLib
        /// together with the TweenPosition type and UITweener as the base type.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a looked-up name with one static callback; the callbacks are static
            // so no wrapper instance is needed at run time.
            LuaMethod[] regs = new LuaMethod[] { 
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(TweenPositionWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(TweenPositionWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762028), new LuaCSFunction(TweenPositionWrap.AddOnFinishedEx)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(728428), new LuaCSFunction(TweenPositionWrap.Begin)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762062), new LuaCSFunction(TweenPositionWrap.PlayReverse)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760588), new LuaCSFunction(TweenPositionWrap.SetEndToCurrentValue)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760632), new LuaCSFunction(TweenPositionWrap.SetStartToCurrentValue)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762088), new LuaCSFunction(TweenPositionWrap.SetTargetEx))
             };
            // Each LuaField pairs a getter with a setter; cachedTransform is given a null setter,
            // so Lua scripts can only read it.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760680), new LuaCSFunction(TweenPositionWrap.get_from), new LuaCSFunction(TweenPositionWrap.set_from)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760692), new LuaCSFunction(TweenPositionWrap.get_to), new LuaCSFunction(TweenPositionWrap.set_to)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762114), new LuaCSFunction(TweenPositionWrap.get_worldSpace), new LuaCSFunction(TweenPositionWrap.set_worldSpace)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762138), new LuaCSFunction(TweenPositionWrap.get_cachedTransform), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10086), new LuaCSFunction(TweenPositionWrap.get_value), new LuaCSFunction(TweenPositionWrap.set_value)) };
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762172), typeof(TweenPosition), regs, fields, typeof(UITweener));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddOnFinishedEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2)
            {
                // The error message ends with the actual argument count, so a call with three
                // arguments reports 3.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762314) + num);
            }
            else
            {
                TweenPosition netObject = (TweenPosition) LuaManager.GetNetObject(L, 1);
                LuaFunction function = LuaManager.GetFunction(L, 2);
                // The lambda captures the LuaFunction, so the Lua function stays referenced for as
                // long as the helper keeps the Action.
                Unique.UIEngine.ExtendedTweenPosition.AddOnFinishedEx(netObject, function == null ? null : new Action(() => function.CallAction()));
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Begin(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                // The Lua number is narrowed to float before it reaches Begin, so precision beyond
                // float is dropped.
                float number = (float) LuaManager.GetNumber(L, 2);
                Vector3 vector = LuaManager.GetVector3(L, 3);
                TweenPosition obj2 = TweenPosition.Begin(netObject, number, vector);
                LuaManager.Push(L, obj2);
                return 1;
            }
            if (num == 4)
            {
                GameObject obj4 = (GameObject) LuaManager.GetNetObject(L, 1);
                float num3 = (float) LuaManager.GetNumber(L, 2);
                Vector3 vector2 = LuaManager.GetVector3(L, 3);
                bool boolean = LuaManager.GetBoolean(L, 4);
                TweenPosition position2 = TweenPosition.Begin(obj4, num3, vector2, boolean);
                LuaManager.Push(L, position2);
                return 1;
            }
            // Any count other than 3 or 4 lands here; the return after luaL_error is only reached
            // if the error call returns.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762450) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cachedTransform(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(763286));
            }
            TweenPosition obj2 = (TweenPosition) luaObject;
            // Pushes the component's cached Transform, which Lua receives as an object reference.
            LuaManager.Push(L, obj2.cachedTransform);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_from(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761224));
            }
            TweenPosition obj2 = (TweenPosition) luaObject;
            // from is a Vector3 and goes back to Lua through LuaManager's push for that type.
            LuaManager.Push(L, obj2.from);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_to(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761368));
            }
            TweenPosition obj2 = (TweenPosition) luaObject;
            LuaManager.Push(L, obj2.to);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_value(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380292));
            }
            TweenPosition obj2 = (TweenPosition) luaObject;
            // value is pushed the same way as from and to, as a Vector3.
            LuaManager.Push(L, obj2.value);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_worldSpace(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(763118));
            }
            TweenPosition obj2 = (TweenPosition) luaObject;
            // worldSpace is a bool and reaches Lua as a boolean.
            LuaManager.Push(L, obj2.worldSpace);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(TweenPosition));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Only a call with zero arguments is accepted; any argument count above zero raises an
            // error that includes the count.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                TweenPosition obj2 = new TweenPosition();
                LuaManager.Push(L, obj2);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762202) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int PlayReverse(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                TweenPosition netObject = (TweenPosition) LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.ExtendedTweenPosition.PlayReverse(netObject);
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762566) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_from(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761296));
            }
            TweenPosition position = (TweenPosition) luaObject;
            // GetVector3 converts the stack value at index 3 into the Vector3 assigned to from.
            position.from = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_to(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761436));
            }
            TweenPosition position = (TweenPosition) luaObject;
            position.to = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_value(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380366));
            }
            TweenPosition position = (TweenPosition) luaObject;
            // Assigning value goes through the component's own property, so any side effects of
            // that setter apply here too.
            position.value = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_worldSpace(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(763202));
            }
            TweenPosition position = (TweenPosition) luaObject;
            // The flag is read with GetBoolean rather than GetVector3, as worldSpace is the only
            // boolean field in this table.
            position.worldSpace = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetEndToCurrentValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762694) + num);
            }
            else
            {
                TweenPosition netObject = (TweenPosition) LuaManager.GetNetObject(L, 1);
                netObject.SetEndToCurrentValue();
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetStartToCurrentValue(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762840) + num);
            }
            else
            {
                TweenPosition netObject = (TweenPosition) LuaManager.GetNetObject(L, 1);
                netObject.SetStartToCurrentValue();
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetTargetEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(762990) + num);
            }
            else
            {
                TweenPosition netObject = (TweenPosition) LuaManager.GetNetObject(L, 1);
                Vector3 vector = LuaManager.GetVector3(L, 2);
                Unique.UIEngine.ExtendedTweenPosition.SetTargetEx(netObject, vector);
            }
            return 0;
        }
    }
}
