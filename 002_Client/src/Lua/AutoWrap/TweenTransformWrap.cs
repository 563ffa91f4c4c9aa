/*
 * Exposes the TweenTransform component to Lua scripts. Register hands LuaManager.RegisterLib three
 * callable methods and three fields, with UITweener given as the base type, and Lua then reaches
 * each static callback through its registered name. Every callback reads its arguments from the
 * Lua state L, converts them through LuaManager, and returns how many values it pushed back.
 * Register has to run on a state before any other callback here can be reached from Lua.
 */
namespace Lua.AutoWrap
{
    using System;
    using Lua;
    using LuaInterface;

    public class TweenTransformWrap
    {
        public static void Register(IntPtr L)
        {
            // Each LuaMethod pairs a name string returned by AiVF0Wc6T with one of the static
            // callbacks below, wrapped in a LuaCSFunction delegate.
            LuaMethod[] flagArray1 = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb1d6c), new LuaCSFunction(Begin)) };
            // Each LuaField links one name to a getter and a setter callback, so reading or
            // assigning the field in Lua runs the matching get_ or set_ method.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9b68), new LuaCSFunction(get_from), new LuaCSFunction(set_from)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9b74), new LuaCSFunction(get_to), new LuaCSFunction(set_to)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xba8c6), new LuaCSFunction(get_parentWhenFinished), new LuaCSFunction(set_parentWhenFinished)) };
            // The final argument, typeof(UITweener), is passed as the base type of the registered
            // TweenTransform type.
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xba8ee), typeof(TweenTransform), flagArray1, fields, typeof(UITweener));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, and that count alone decides
            // which branch runs.
            int num = LuaDLL.lua_gettop(L);
            // Only a call with no arguments constructs an object; any other count reaches
            // luaL_error with the count appended to the message.
            if (num == 0)
            {
                TweenTransform obj2 = new TweenTransform();
                LuaManager.Push(L, obj2);
                // Returning 1 tells Lua that one result, the new object, is on top of the stack.
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xba90e) + num);
            // The 0 after the error call reports that no results were pushed.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object itself, not an instance.
            LuaManager.Push(L, typeof(TweenTransform));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Begin(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Three arguments select the overload without a second Transform; a Lua call with (go,
            // 0.5, target) becomes TweenTransform.Begin(go, 0.5f, target).
            if (num == 3)
            {
                UnityEngine.GameObject netObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                // The number from Lua is cast to float here, so digits beyond float precision are
                // dropped.
                float number = (float)LuaManager.GetNumber(L, 2);
                UnityEngine.Transform transform = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
                TweenTransform obj2 = TweenTransform.Begin(netObject, number, transform);
                LuaManager.Push(L, obj2);
                return 1;
            }
            // Four arguments add a second Transform from slot 4 and call the four-parameter Begin.
            if (num == 4)
            {
                UnityEngine.GameObject obj3 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                float f = (float)LuaManager.GetNumber(L, 2);
                UnityEngine.Transform transform2 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
                UnityEngine.Transform transform3 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 4);
                TweenTransform transform4 = TweenTransform.Begin(obj3, f, transform2, transform3);
                LuaManager.Push(L, transform4);
                return 1;
            }
            // Any other count, such as 2 or 5, ends in luaL_error with that count in the message.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xba980) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_from(IntPtr L)
        {
            // Slot 1 holds the TweenTransform instance, and a null lookup goes to luaL_error
            // before the cast.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9d88));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            LuaManager.Push(L, transform.from);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_parentWhenFinished(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xba9f6));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            LuaManager.Push(L, transform.parentWhenFinished);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_to(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9e18));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            LuaManager.Push(L, transform.to);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_from(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9dd0));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            // The new value is read from slot 3 while slot 2 is left unread, and nothing is
            // pushed, so the setter returns 0.
            transform.from = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_parentWhenFinished(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaa5a));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            // GetBoolean turns the Lua value in slot 3 into the bool assigned to the flag.
            transform.parentWhenFinished = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_to(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xb9e5c));
            }
            TweenTransform transform = (TweenTransform)luaObject;
            transform.to = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
