/*
 * Exposes the Client.PushManager singleton to Lua. Scripts cannot construct one and reach it only
 * through the read-only Instance field. They then call its three notification methods with that
 * object as argument 1. Each method callback returns 0 because the wrapped methods give Lua no
 * value back.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class PushManagerWrap
    {
        public PushManagerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("CleanNotifications", CleanNotifications),
                new LuaMethod("ScheduleLocalNotification", ScheduleLocalNotification),
                new LuaMethod("ScheduleLocalNotifications", ScheduleLocalNotifications),
            };

            // The null setter makes Instance read-only from Lua.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("Instance", get_Instance, null),
            };

            LuaManager.RegisterLib(L, "Client.PushManager", typeof(Client.PushManager), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // New raises unconditionally, so Instance is the only way for scripts to obtain a
            // PushManager.
            LuaDLL.luaL_error(L, "Client.PushManager class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PushManager));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CleanNotifications(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.PushManager obj = (Client.PushManager)LuaManager.GetNetObject(L, 1);
                obj.CleanNotifications();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PushManager.CleanNotifications" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ScheduleLocalNotification(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Four slots are needed: the receiver, two strings and a number, as in
            // pm:ScheduleLocalNotification(a, b, 60).
            if (count == 4)
            {
                Client.PushManager obj = (Client.PushManager)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                string arg1 = LuaManager.GetString(L, 3);
                // The (int) cast drops any fraction, so 90.7 arrives as 90.
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                obj.ScheduleLocalNotification(arg0, arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PushManager.ScheduleLocalNotification" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ScheduleLocalNotifications(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.PushManager obj = (Client.PushManager)LuaManager.GetNetObject(L, 1);
                obj.ScheduleLocalNotifications();
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PushManager.ScheduleLocalNotifications" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            // The callback pushes whatever Instance currently holds and never looks at the Lua
            // arguments.
            LuaManager.Push(L, Client.PushManager.Instance);
            return 1;
        }
    }
}
