/*
 * Exposes the static combat-power helpers of Client.CombatPowerUtility to Lua. Register pairs each
 * callback with a lookup key, adds two read-only field getters, and hands everything to
 * LuaManager.RegisterLib under the name Client.CombatPowerUtility. After that, each Lua call lands
 * in one of the private callbacks. A callback reads its argument count with lua_gettop and picks
 * an overload by that count. It then converts the stack slots to C# values, calls the utility, and
 * pushes at most one result, returning how many values it left for Lua.
 */
namespace Lua.AutoWrap
{
    using System;
    using Lua;
    using UnityEngine;
    using LuaCSFunction = LuaInterface.LuaCSFunction;
    using LuaDLL = LuaInterface.LuaDLL;

    public class CombatPowerUtilityWrap
    {
        public CombatPowerUtilityWrap() => mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();

        /// <summary>
        /// Lua scripts can reach these callbacks only after this has run on the same state L; the
        /// arrays only pair keys with callbacks, and RegisterLib does the binding.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), New), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), GetClassType), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x3B02C), GetCombatPower), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E892), GetCombatPowerByStatUpList), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E8CA), GetCombatPowerMulti), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E8F4), GetFinalCombatPower), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E91E), GetFinalCombatPowerByStatUpList), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E960), GetPetCombatPowerRate), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E98E), GetStatRate) };
            // Both fields pass null as the third argument, so this wrapper gives them only a
            // getter and no write path from Lua.
            LuaField[] fields = { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E9A8), get_PlayerCombatPowerMulti, null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E9D8), get_PetCombatPowerMulti, null) };
            LuaManager.RegisterLib(L, "Client.CombatPowerUtility", typeof(Client.CombatPowerUtility), methods, fields, typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // With no arguments a fresh instance is pushed; any other count raises a Lua error
            // whose message ends with the count actually passed, for example 1.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Client.CombatPowerUtility obj = new Client.CombatPowerUtility();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EA02) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.CombatPowerUtility));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCombatPower(IntPtr L)
        {
            // The two overloads are told apart only by argument count: one argument is read as a
            // List<Metadata.StatUp>, two as an int then a float. For example, GetCombatPower(3.9,
            // 1.5) takes the second branch with arg0 = 3, because the int cast truncates the Lua
            // number toward zero.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The explicit cast throws InvalidCastException if slot 1 holds some other C#
                // object; a null result passes through the cast unchanged and reaches the utility
                // as null.
                System.Collections.Generic.List<Metadata.StatUp> arg0 = (System.Collections.Generic.List<Metadata.StatUp>)LuaManager.GetNetObject(L, 1);
                float o = Client.CombatPowerUtility.GetCombatPower(arg0);
                // The float result is widened to a Lua number, and returning 1 tells Lua that one
                // value was pushed.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 2)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
                float o = Client.CombatPowerUtility.GetCombatPower(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EA7C) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCombatPowerByStatUpList(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.StatUpList arg0 = (Client.StatUpList)LuaManager.GetNetObject(L, 1);
                float o = Client.CombatPowerUtility.GetCombatPowerByStatUpList(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EB0C) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCombatPowerMulti(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Lua passes enums as numbers; the value is truncated to int and cast to
                // CharacterType with no range check, so an undefined number still reaches
                // GetCombatPowerMulti.
                Client.CharacterType arg0 = (Client.CharacterType)(int)LuaManager.GetNumber(L, 1);
                float o = Client.CombatPowerUtility.GetCombatPowerMulti(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EBB4) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetFinalCombatPower(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Argument order is fixed: the character type number goes in slot 1 and the StatUp
            // list in slot 2.
            if (count == 2)
            {
                Client.CharacterType arg0 = (Client.CharacterType)(int)LuaManager.GetNumber(L, 1);
                System.Collections.Generic.List<Metadata.StatUp> arg1 = (System.Collections.Generic.List<Metadata.StatUp>)LuaManager.GetNetObject(L, 2);
                float o = Client.CombatPowerUtility.GetFinalCombatPower(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EC4E) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetFinalCombatPowerByStatUpList(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Same layout as GetFinalCombatPower, except that slot 2 must hold a
                // Client.StatUpList instead of a List<Metadata.StatUp>.
                Client.CharacterType arg0 = (Client.CharacterType)(int)LuaManager.GetNumber(L, 1);
                Client.StatUpList arg1 = (Client.StatUpList)LuaManager.GetNetObject(L, 2);
                float o = Client.CombatPowerUtility.GetFinalCombatPowerByStatUpList(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4ECE8) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetPetCombatPowerRate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // One argument calls the single-parameter overload; two arguments add a PetDutyEnum
            // read from slot 2, so (5, 2) calls GetPetCombatPowerRate(5, (PetDutyEnum)2).
            if (count == 1)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                float o = Client.CombatPowerUtility.GetPetCombatPowerRate(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 2)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                Client.PetDutyEnum arg1 = (Client.PetDutyEnum)(int)LuaManager.GetNumber(L, 2);
                float o = Client.CombatPowerUtility.GetPetCombatPowerRate(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4ED9A) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetStatRate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                float o = Client.CombatPowerUtility.GetStatRate(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4EE38) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PlayerCombatPowerMulti(IntPtr L)
        {
            // Reads no stack slot, so any arguments Lua passes are ignored; the current static
            // value is pushed on every read, so changes made on the C# side show up on the next
            // access.
            LuaManager.Push(L, Client.CombatPowerUtility.PlayerCombatPowerMulti);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetCombatPowerMulti(IntPtr L)
        {
            LuaManager.Push(L, Client.CombatPowerUtility.PetCombatPowerMulti);
            return 1;
        }

    }
}
