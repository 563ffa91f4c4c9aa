/*
 * Binds the global ScreenRecorder type into Lua as "ScreenRecorder". Register lists ten callable
 * methods and six fields, pairing each field name with a getter; Instance is the only field that
 * also gets a setter. Instance methods expect the recorder itself at stack slot 1, as a colon call
 * such as recorder:Stop() supplies, followed by any arguments. Every method callback except
 * GetClassType rejects any other argument count with a Lua error. Each callback returns the number
 * of values it pushed, which the Lua C API reads as the number of results.
 */
using Lua;
using LuaInterface;
using System;

namespace Lua.AutoWrap
{
    public class ScreenRecorderWrap
    {
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("Discard", Discard),
                new LuaMethod("Init", Init),
                new LuaMethod("Preview", Preview),
                new LuaMethod("Start", Start),
                new LuaMethod("StartLive", StartLive),
                new LuaMethod("Stop", Stop),
                new LuaMethod("StopLive", StopLive),
                new LuaMethod("Update", Update),
            };

            // Passing null as the setter leaves five of these fields read-only from Lua; only
            // Instance can be assigned.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("Instance", get_Instance, set_Instance),
                new LuaField("isAvailable", get_isAvailable, null),
                new LuaField("isRecording", get_isRecording, null),
                new LuaField("recordingAvailable", get_recordingAvailable, null),
                new LuaField("isLiveAvailable", get_isLiveAvailable, null),
                new LuaField("isWindowShowing", get_isWindowShowing, null),
            };

            LuaManager.RegisterLib(L, "ScreenRecorder", typeof(global::ScreenRecorder), regs, fields, typeof(System.Object));
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Only a call with no arguments is accepted: ScreenRecorder.New() leaves an empty
            // stack, so count is 0.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                global::ScreenRecorder obj = new global::ScreenRecorder();
                LuaManager.Push(L, obj);
                return 1;
            }

            // The count is concatenated directly, so ScreenRecorder.New(1) reports
            // "...ScreenRecorder.New1".
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: ScreenRecorder.New" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(global::ScreenRecorder));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Discard(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Slot 1 holds the receiver; a non-null value of another type makes the explicit
                // cast throw InvalidCastException.
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                bool o = obj.Discard();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Discard" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                // Init returns nothing, so nothing is pushed and the callback reports 0 results.
                obj.Init();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Init" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Preview(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                bool o = obj.Preview();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Preview" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Start(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count includes the receiver: recorder:Start(true) puts the recorder at slot 1
            // and true at slot 2, giving 2.
            if (count == 2)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                // LuaManager converts slot 2 into the single bool that Start takes.
                bool arg0 = LuaManager.GetBoolean(L, 2);
                bool o = obj.Start(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Start" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartLive(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                // StartLive returns no value, so Lua receives no results.
                obj.StartLive();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.StartLive" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Stop(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                bool o = obj.Stop();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Stop" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopLive(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                // StopLive likewise returns no value, so nothing is pushed.
                obj.StopLive();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.StopLive" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Update(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the receiver is accepted; a call such as recorder:Update(dt) gives a count of 2
            // and reaches the error below.
            if (count == 1)
            {
                global::ScreenRecorder obj = (global::ScreenRecorder)LuaManager.GetNetObject(L, 1);
                obj.Update();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: ScreenRecorder.Update" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Instance is static, so no receiver is read from the stack; the current value is
            // pushed as the single result.
            LuaManager.Push(L, global::ScreenRecorder.Instance);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_Instance(IntPtr L)
        {
            // The new value comes from slot 3, the position of the assigned value in the object,
            // key, value order of a Lua __newindex call. Slots 1 and 2 are not read.
            global::ScreenRecorder.Instance = (global::ScreenRecorder)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_isAvailable(IntPtr L)
        {
            // Unlike the methods, the field getters read the receiver with GetLuaObject and check
            // it for null before casting.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                // Reports the field name when the receiver is nil, for example when a field is
                // read through the class table rather than through an instance.
                LuaDLL.luaL_error(L, "attempt to index isAvailable on a nil value");
            }

            global::ScreenRecorder obj = (global::ScreenRecorder)o;
            LuaManager.Push(L, obj.isAvailable);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_isRecording(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isRecording on a nil value");
            }

            global::ScreenRecorder obj = (global::ScreenRecorder)o;
            LuaManager.Push(L, obj.isRecording);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_recordingAvailable(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index recordingAvailable on a nil value");
            }

            global::ScreenRecorder obj = (global::ScreenRecorder)o;
            LuaManager.Push(L, obj.recordingAvailable);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_isLiveAvailable(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isLiveAvailable on a nil value");
            }

            global::ScreenRecorder obj = (global::ScreenRecorder)o;
            LuaManager.Push(L, obj.isLiveAvailable);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_isWindowShowing(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isWindowShowing on a nil value");
            }

            // The field is read-only from Lua because Register gave it no setter.
            global::ScreenRecorder obj = (global::ScreenRecorder)o;
            LuaManager.Push(L, obj.isWindowShowing);
            return 1;
        }
    }
}
