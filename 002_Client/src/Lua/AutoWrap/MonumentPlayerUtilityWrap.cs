/*
 * Exposes the static method Client.Character.MonumentPlayerUtility.UpdateMonumentPlayers to Lua.
 * Register builds a method table with no fields and registers the class with object as its base
 * type. The New callback raises an error, so Lua code only calls the static methods.
 */
using System;
using UnityEngine;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class MonumentPlayerUtilityWrap
    {
        public MonumentPlayerUtilityWrap()
        {

        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] reg = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("UpdateMonumentPlayers", UpdateMonumentPlayers),
            };

            LuaField[] field = new LuaField[]
            {
            };

            LuaManager.RegisterLib(L, "Client.Character.MonumentPlayerUtility", typeof(Client.Character.MonumentPlayerUtility), reg, field, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Any call to New raises a Lua error, because no constructor is exposed to scripts.
            LuaDLL.luaL_error(L, "Client.Character.MonumentPlayerUtility class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Character.MonumentPlayerUtility));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UpdateMonumentPlayers(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // As a static method it has no receiver, so exactly one argument, the
            // LuaRoleShowInfoContainer, is expected.
            if (count == 1)
            {
                Client.BattleFSM.LuaRoleShowInfoContainer arg0 = (Client.BattleFSM.LuaRoleShowInfoContainer)LuaManager.GetNetObject(L, 1);
                Client.Character.MonumentPlayerUtility.UpdateMonumentPlayers(arg0);
                // Returns 0 because nothing is pushed back, and Lua gets no result.
                return 0;
            }
            else
            {
                // The count is appended directly to the message, so a call with zero arguments
                // ends in "UpdateMonumentPlayers0".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.MonumentPlayerUtility.UpdateMonumentPlayers" + count);
                return 0;
            }
        }

    }
}
