/*
 * Exposes Unique.UIEngine.LongPressRecognize to Lua, registered with Unique.Disposable as its base
 * type. Lua code cannot construct it. Instead, instances come from the static Regist callback,
 * which wraps Lua functions in the click and long-press delegates. Scripts then drive the
 * recognizer through Tick and the Enabled and Delay fields. The argument count chooses between the
 * two Regist overloads, and each callback returns how many values it pushed.
 */
using LuaInterface;
using System;
using UnityEngine;

namespace Lua.AutoWrap
{
    public class LongPressRecognizeWrap
    {
        public LongPressRecognizeWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] m = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("Regist", Regist),
                new LuaMethod("Tick", Tick),
            };

            LuaField[] f = new LuaField[]
            {
                new LuaField("Enabled", get_Enabled, set_Enabled),
                new LuaField("Delay", get_Delay, set_Delay),
            };

            LuaManager.RegisterLib(L, "Unique.UIEngine.LongPressRecognize", typeof(Unique.UIEngine.LongPressRecognize), m, f, typeof(Unique.Disposable));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // New always raises an error, so Regist is the only path in this wrapper that gives
            // Lua an instance.
            LuaDLL.luaL_error(L, "LongPressRecognize class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.UIEngine.LongPressRecognize));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Regist(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Regist is static, so slot 1 holds a real argument rather than an instance. Count 3
            // means (GameObject, click function, long-press function).
            if (count == 3)
            {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                LuaFunction arg1 = LuaManager.GetFunction(L, 2);
                LuaFunction arg2 = LuaManager.GetFunction(L, 3);
                // Each Lua function is captured in a lambda that forwards the delegate arguments
                // through CallAction. A nil function yields a null delegate rather than a wrapper,
                // so the recognizer receives null for that callback. The click delegate takes one
                // argument and the long-press delegate takes two.
                Unique.UIEngine.LongPressRecognize o = Unique.UIEngine.LongPressRecognize.Regist(arg0, arg1 == null ? null : new Unique.UIEngine.LongPressRecognize.OnClickDelegate((TheArg00) => { arg1.CallAction(TheArg00); }), arg2 == null ? null : new Unique.UIEngine.LongPressRecognize.OnLongPressDelegate((TheArg00, TheArg01) => { arg2.CallAction(TheArg00, TheArg01); }));
                LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 4)
            {
                // Count 4 adds a UIEventRegister in slot 1 ahead of the GameObject, which shifts
                // the two functions to slots 3 and 4.
                Unique.UIEngine.UIEventRegister arg0 = (Unique.UIEngine.UIEventRegister)LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
                LuaFunction arg2 = LuaManager.GetFunction(L, 3);
                LuaFunction arg3 = LuaManager.GetFunction(L, 4);
                Unique.UIEngine.LongPressRecognize o = Unique.UIEngine.LongPressRecognize.Regist(arg0, arg1, arg2 == null ? null : new Unique.UIEngine.LongPressRecognize.OnClickDelegate((TheArg00) => { arg2.CallAction(TheArg00); }), arg3 == null ? null : new Unique.UIEngine.LongPressRecognize.OnLongPressDelegate((TheArg00, TheArg01) => { arg3.CallAction(TheArg00, TheArg01); }));
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.LongPressRecognize.Regist" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // This expects the instance in slot 1 plus a number in slot 2, which is narrowed to
            // single precision before Tick receives it.
            if (count == 2)
            {
                Unique.UIEngine.LongPressRecognize obj = (Unique.UIEngine.LongPressRecognize)LuaManager.GetNetObject(L, 1);
                System.Single arg0 = (System.Single)LuaManager.GetNumber(L, 2);
                obj.Tick(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.LongPressRecognize.Tick" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Enabled(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Enabled on a nil value");
            }

            Unique.UIEngine.LongPressRecognize obj = (Unique.UIEngine.LongPressRecognize)o;
            LuaManager.Push(L, obj.Enabled);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Enabled(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Enabled on a nil value");
            }

            Unique.UIEngine.LongPressRecognize obj = (Unique.UIEngine.LongPressRecognize)o;
            // As in the other setters, the value comes from slot 3 and slot 2 is not read.
            obj.Enabled = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Delay(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Delay on a nil value");
            }

            Unique.UIEngine.LongPressRecognize obj = (Unique.UIEngine.LongPressRecognize)o;
            LuaManager.Push(L, obj.Delay);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Delay(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Delay on a nil value");
            }

            Unique.UIEngine.LongPressRecognize obj = (Unique.UIEngine.LongPressRecognize)o;
            // Delay arrives as a Lua number and is cast to float, so a value such as 0.1 is stored
            // as the nearest single-precision value.
            obj.Delay = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
