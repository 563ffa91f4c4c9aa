/*
 * Exposes Client.LogUploader to Lua. Register builds tables of static callbacks and passes them to
 * LuaManager.RegisterLib under the Lua name Client.LogUploader, and Lua calls then reach the
 * private functions below. Each method callback reads its arguments from the Lua stack, with the
 * LogUploader instance in slot 1. It picks an overload from the argument count, fills omitted
 * trailing arguments with defaults, and returns how many values it pushed. Field callbacks get and
 * set LastNormalExitFlag and LastOccursException on an instance, while Instance returns the static
 * instance without reading the stack.
 */
using LuaInterface;
using System;

namespace Lua.AutoWrap
{
    public class LogUploaderWrap
    {
        public LogUploaderWrap()
        {
        }

        /// <summary>
        /// Scripts can reach only the Client.LogUploader members listed in these arrays. The
        /// strings are the names Lua code uses, so renaming one here changes the Lua API even if
        /// the C# member keeps its name.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] m = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("CheckShowUploaderMsg", CheckShowUploaderMsg),
                new LuaMethod("Init", Init),
                new LuaMethod("ShowReportLog", ShowReportLog),
                new LuaMethod("UploadLog", UploadLog),
            };

            // Each field pairs a getter callback with a setter callback. Instance gets null as its
            // setter, so this wrapper offers no way to assign it from Lua.
            LuaField[] f = new LuaField[]
            {
                new LuaField("LastNormalExitFlag", get_LastNormalExitFlag, set_LastNormalExitFlag),
                new LuaField("LastOccursException", get_LastOccursException, set_LastOccursException),
                new LuaField("Instance", get_Instance, null),
            };

            LuaManager.RegisterLib(L, "Client.LogUploader", typeof(Client.LogUploader), m, f, typeof(System.Object));
        }

        /// <summary>
        /// The attribute marks the static method as a native callback, so ahead-of-time compiled
        /// Mono builds can hand it to the Lua library. Every callback below carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments constructs an object. The new object is pushed and 1
            // is returned, which is the Lua C function convention for one result value.
            if (count == 0)
            {
                Client.LogUploader o = new Client.LogUploader();
                LuaManager.Push(L, o);
                return 1;
            }

            // luaL_error raises a Lua error with this message. The count is appended with no
            // separator, so New called with 2 arguments reports a message ending in
            // LogUploader.New2.
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.LogUploader.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.LogUploader));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CheckShowUploaderMsg(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Count 1 means only the instance in slot 1, as a colon call such as
            // obj:CheckShowUploaderMsg() supplies. No values are pushed, so the callback returns 0
            // results.
            if (count == 1)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                obj.CheckShowUploaderMsg();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LogUploader.CheckShowUploaderMsg" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // This has the same shape as CheckShowUploaderMsg: the instance alone, with 0 results
            // returned.
            if (count == 1)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                obj.Init();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LogUploader.Init" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ShowReportLog(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The argument count includes the instance, so count 2 means one boolean, and the
            // second parameter is then passed as false. For example, obj:ShowReportLog(true) runs
            // ShowReportLog(true, false).
            if (count == 2)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                obj.ShowReportLog(arg0, false);
                return 0;
            }
            else if (count == 3)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                System.Boolean arg1 = LuaManager.GetBoolean(L, 3);
                obj.ShowReportLog(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LogUploader.ShowReportLog" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UploadLog(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Three paths are chosen by count. Count 2 passes (arg0, false, string.Empty), count 3
            // passes (arg0, arg1, string.Empty), and count 4 also reads a string from slot 4. So
            // obj:UploadLog(true, true) becomes UploadLog(true, true, string.Empty).
            if (count == 2)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                obj.UploadLog(arg0, false, string.Empty);
                return 0;
            }
            else if (count == 3)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                System.Boolean arg1 = LuaManager.GetBoolean(L, 3);
                obj.UploadLog(arg0, arg1, string.Empty);
                return 0;
            }
            else if (count == 4)
            {
                Client.LogUploader obj = (Client.LogUploader)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                System.Boolean arg1 = LuaManager.GetBoolean(L, 3);
                string arg2 = LuaManager.GetString(L, 4);
                obj.UploadLog(arg0, arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.LogUploader.UploadLog" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_LastNormalExitFlag(IntPtr L)
        {
            // Getters read the instance from slot 1. A nil instance raises the error below instead
            // of reading the field.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index LastNormalExitFlag on a nil value");
            }

            Client.LogUploader obj = (Client.LogUploader)o;
            LuaManager.Push(L, obj.LastNormalExitFlag);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_LastNormalExitFlag(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index LastNormalExitFlag on a nil value");
            }

            Client.LogUploader obj = (Client.LogUploader)o;
            // Setters take the new value from slot 3 and skip slot 2, which holds the field name
            // in the usual (object, key, value) assignment metamethod layout. GetBoolean converts
            // that value to a C# bool.
            obj.LastNormalExitFlag = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_LastOccursException(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index LastOccursException on a nil value");
            }

            Client.LogUploader obj = (Client.LogUploader)o;
            LuaManager.Push(L, obj.LastOccursException);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_LastOccursException(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index LastOccursException on a nil value");
            }

            Client.LogUploader obj = (Client.LogUploader)o;
            // The exception text is stored exactly as GetString reads it from slot 3.
            obj.LastOccursException = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            // Instance is a static property, so no stack slot is read. Whatever
            // Client.LogUploader.Instance holds at call time is pushed.
            LuaManager.Push(L, Client.LogUploader.Instance);
            return 1;
        }
    }
}
