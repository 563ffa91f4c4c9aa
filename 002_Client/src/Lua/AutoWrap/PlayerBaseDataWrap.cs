/*
 * Exposes Client.PlayerBaseData to Lua scripts. Register builds a table of callbacks and passes
 * it, with the Lua name and two C# types, to LuaManager.RegisterLib. Each callback reads how many
 * arguments Lua passed with lua_gettop and raises a Lua error through luaL_error for any count it
 * does not handle. Otherwise it takes the instance from stack slot 1 and any further arguments
 * from the slots after it, calls the matching C# method, and pushes at most one result. Register
 * has to run on a Lua state before scripts there can reach any of these callbacks.
 */
using System;
using Lua;
using LuaInterface;
using Object = System.Object;

namespace Lua.AutoWrap
{
    public class PlayerBaseDataWrap
    {
        public PlayerBaseDataWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        public static void Register(IntPtr L)
        {
            // Each entry pairs a name string from AiVF0Wc6T with one of the static callbacks
            // below. The keys for New and GetClassType (157220, 157230) are the same ones
            // PlayerGemToolsWrap uses for its own New and GetClassType.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241708), GetCombatPower),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241740), GetFightStatValue),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(241778), GetStatValue),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(558058), SetStatValue),
            };
            
            // No fields are exposed, but RegisterLib still receives an empty array in this
            // position.
            LuaField[] fields = new LuaField[]
            {
            };

            // CharacterBaseData is passed as the final type argument. PlayerGemToolsWrap passes
            // System.Object in the same position.
            LuaManager.RegisterLib(L, "Client.PlayerBaseData", typeof(Client.PlayerBaseData), methods, fields, typeof(Client.CharacterBaseData));
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop returns the number of values the caller put on the stack, which here is
            // the argument count. New accepts only zero.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.PlayerBaseData obj = new Client.PlayerBaseData();
                // Returning 1 tells Lua that exactly one value, the new object, was pushed as the
                // result.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // The error text is the looked-up string followed by the received count, so a call
                // with 2 arguments ends in "2". The 0 return means no results were pushed.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625660) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PlayerBaseData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCombatPower(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Slot 1 holds the instance the method is called on. A direct cast is used, so any
                // other .NET type in that slot fails at the cast.
                Client.PlayerBaseData obj = (Client.PlayerBaseData)LuaManager.GetNetObject(L, 1);
                int o = obj.GetCombatPower();
                // The int result is widened to a Lua number, which represents every int exactly.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625774) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetFightStatValue(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.PlayerBaseData obj = (Client.PlayerBaseData)LuaManager.GetNetObject(L, 1);
                // GetNumber yields a double, which is truncated toward zero before the enum cast.
                // For example, 3.7 selects the member with value 3. Values that match no member
                // pass through unchanged.
                Client.EquipStatType type = (Client.EquipStatType)(int)LuaManager.GetNumber(L, 2);
                // The float result is widened to a double when it is pushed.
                float o = obj.GetFightStatValue(type);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625910) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetStatValue(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.PlayerBaseData obj = (Client.PlayerBaseData)LuaManager.GetNetObject(L, 1);
                Client.EquipStatType type = (Client.EquipStatType)(int)LuaManager.GetNumber(L, 2);
                float o = obj.GetStatValue(type);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626052) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetStatValue(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.PlayerBaseData obj = (Client.PlayerBaseData)LuaManager.GetNetObject(L, 1);
                Client.PlayerInfo playerInfoData = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
                // With only two arguments, the flag defaults to PlayerDataFlag.None.
                obj.SetStatValue(playerInfoData, Client.PlayerDataFlag.None);
                // Nothing is pushed, so the Lua call gets no return values.
                return 0;
            }
            else if (count == 3)
            {
                Client.PlayerBaseData obj = (Client.PlayerBaseData)LuaManager.GetNetObject(L, 1);
                Client.PlayerInfo playerInfoData = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
                // The third argument is truncated to an int and cast to PlayerDataFlag with no
                // range check. For example, 2.0 becomes flag value 2, and an unnamed integer is
                // passed on as is.
                Client.PlayerDataFlag dataFlag = (Client.PlayerDataFlag)(int)LuaManager.GetNumber(L, 3);
                obj.SetStatValue(playerInfoData, dataFlag);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626184) + count);
                return 0;
            }
        }
    }
}
