/*
 * Exposes Client.BossDeadEffect to Lua through the same registration scheme: three instance
 * methods (Play, Stop, Tick), a type query, and the static Instance field. Lua cannot create the
 * class, because New always raises an error, so scripts work with an existing object such as the
 * one held in Instance.
 */
using System;

namespace Lua.AutoWrap
{
    public class BossDeadEffectWrap
    {
        public BossDeadEffectWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            var methods = new[]
            {
                new Lua.LuaMethod ("New", New),
                new Lua.LuaMethod ("GetClassType", GetClassType),
                new Lua.LuaMethod ("Play", Play),
                new Lua.LuaMethod ("Stop", Stop),
                new Lua.LuaMethod ("Tick", Tick),
            };

            var fields = new[]
            {
                new Lua.LuaField  ("Instance", get_Instance, set_Instance),
            };

            Lua.LuaManager.RegisterLib(L, "Client.BossDeadEffect", typeof(Client.BossDeadEffect), methods, fields, typeof(object));
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            // This error is raised whatever arguments were passed, since the count is never
            // inspected here.
            LuaInterface.LuaDLL.luaL_error(L, "Client.BossDeadEffect class does not have a constructor function");
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.BossDeadEffect));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int Play(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // A count of 3 is the target object plus two arguments: slot 2 is read as a boolean
            // and slot 3 is cast to float, and both go to Play in that order.
            if (count == 3)
            {
                Client.BossDeadEffect obj = (Client.BossDeadEffect)Lua.LuaManager.GetNetObject(L, 1);
                bool arg0 = Lua.LuaManager.GetBoolean(L, 2);
                float arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
                obj.Play( arg0, arg1 );
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BossDeadEffect.Play" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int Stop(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only the target object is expected, so any extra argument leads to the error below.
            if (count == 1)
            {
                Client.BossDeadEffect obj = (Client.BossDeadEffect)Lua.LuaManager.GetNetObject(L, 1);
                obj.Stop( );
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BossDeadEffect.Stop" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int Tick(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // The target object plus one number is expected, and the number is cast to float
            // before Tick receives it.
            if (count == 2)
            {
                Client.BossDeadEffect obj = (Client.BossDeadEffect)Lua.LuaManager.GetNetObject(L, 1);
                float arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
                obj.Tick( arg0 );
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BossDeadEffect.Tick" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Instance is static, so no object is read from the stack and no nil check is made,
            // and whatever Instance currently holds is pushed.
            Lua.LuaManager.Push(L, Client.BossDeadEffect.Instance);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int set_Instance(IntPtr L)
        {
            // Also static: slot 1 is ignored and the value comes from slot 3, as in the other
            // setters. A non-null value of another type makes the cast throw, and a successful
            // cast replaces the Instance every later caller sees.
            Client.BossDeadEffect.Instance = (Client.BossDeadEffect)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
