/*
 * Exposes the static helpers of Client.StageUnits.LuaAIHelper to Lua. There are no fields and no
 * constructor, so scripts call ForceCastSkill and GetPhysicRadiusEx directly on the registered
 * table. Each helper takes all its arguments from the stack, with no instance in slot 1.
 */
using LuaInterface;
using System;
using UnityEngine;
using Client;
using Client.Character;
using Client.StageUnits;
using Unique.StageUnits;

namespace Lua.AutoWrap
{
    public class LuaAIHelperWrap
    {
        public LuaAIHelperWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] m = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("ForceCastSkill", ForceCastSkill),
                new LuaMethod("GetPhysicRadiusEx", GetPhysicRadiusEx),
            };

            LuaField[] f = new LuaField[]
            {
            };

            LuaManager.RegisterLib(L, "Client.StageUnits.LuaAIHelper", typeof(Client.StageUnits.LuaAIHelper), m, f, typeof(System.Object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // New only raises an error, because the helper is used through its static methods.
            LuaDLL.luaL_error(L, "LuaAIHelper class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.StageUnits.LuaAIHelper));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ForceCastSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Count 2 means a Character object in slot 1 and a number in slot 2, which is cast to
            // Int32 before the call. Nothing is pushed back.
            if (count == 2)
            {
                Client.Character.Character arg0 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                Client.StageUnits.LuaAIHelper.ForceCastSkill(arg0,arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.LuaAIHelper.ForceCastSkill" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPhysicRadiusEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Unique.StageUnits.StageUnit arg0 = (Unique.StageUnits.StageUnit)LuaManager.GetNetObject(L, 1);
                // The float result is widened to double and pushed with the raw lua_pushnumber,
                // giving Lua one number result, which is why the callback returns 1.
                System.Single o = Client.StageUnits.LuaAIHelper.GetPhysicRadiusEx(arg0);
                LuaDLL.lua_pushnumber(L, (double)o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.LuaAIHelper.GetPhysicRadiusEx" + count);
            return 0;
        }
    }
}
