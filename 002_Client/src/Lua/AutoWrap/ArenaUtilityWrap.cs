/*
 * Exposes the static helpers of Client.Arena.ArenaUtility to Lua, registered with System.Object as
 * the base type and an empty field list. Every bridged function is static, so Lua calls them
 * without an instance and all arguments start at stack index 1. Each callback compares lua_gettop
 * against a fixed count and converts numbers with explicit casts. It then forwards to the
 * ArenaUtility method of the same name and pushes either one result or none. SetPlayerEquip is the
 * only callback that chooses between two overloads, based on the type of its second argument.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ArenaUtilityWrap
    {
        public static void Register(System.IntPtr L)
        {
            Lua.LuaMethod[] funcs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new  LuaInterface.LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new  LuaInterface.LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181030), new  LuaInterface.LuaCSFunction(CreateRobotPlayer)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181068), new  LuaInterface.LuaCSFunction(CreateRobotPlayerInfo)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181114), new  LuaInterface.LuaCSFunction(CreateSparringPlayer)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181158), new  LuaInterface.LuaCSFunction(SendArenaOverChallenge)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181206), new  LuaInterface.LuaCSFunction(SetPlayerEquip)),

            };

            Lua.LuaField[] fields = new Lua.LuaField[0];

            Lua.LuaManager.RegisterLib(L, "Client.Arena.ArenaUtility", typeof(Client.Arena.ArenaUtility), funcs, fields, typeof(System.Object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            // New reports an error whatever is passed, so Lua cannot create an ArenaUtility
            // instance and works only through the static functions.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181238));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.Arena.ArenaUtility));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CreateRobotPlayer(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Seven values are required in this order: two numbers, a string at index 3, then four
            // numbers. Each number is cast to Int32, and the Int32 returned by CreateRobotPlayer
            // is pushed back as a Lua number.
            if (count == 7)
            {
                System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                System.String arg2 = Lua.LuaManager.GetString(L, 3);
                System.Int32 arg3 = (System.Int32)Lua.LuaManager.GetNumber(L, 4);
                System.Int32 arg4 = (System.Int32)Lua.LuaManager.GetNumber(L, 5);
                System.Int32 arg5 = (System.Int32)Lua.LuaManager.GetNumber(L, 6);
                System.Int32 arg6 = (System.Int32)Lua.LuaManager.GetNumber(L, 7);
                System.Int32 o = Client.Arena.ArenaUtility.CreateRobotPlayer(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181378) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CreateRobotPlayerInfo(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // The argument order is the same as CreateRobotPlayer without the last number; the
            // PlayerInfo result goes back as a wrapped object through Push rather than as a
            // number.
            if (count == 6)
            {
                System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                System.String arg2 = Lua.LuaManager.GetString(L, 3);
                System.Int32 arg3 = (System.Int32)Lua.LuaManager.GetNumber(L, 4);
                System.Int32 arg4 = (System.Int32)Lua.LuaManager.GetNumber(L, 5);
                System.Int32 arg5 = (System.Int32)Lua.LuaManager.GetNumber(L, 6);
                Client.PlayerInfo o = Client.Arena.ArenaUtility.CreateRobotPlayerInfo(arg0, arg1, arg2, arg3, arg4, arg5);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181516) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CreateSparringPlayer(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // All five values are read as numbers and cast to Int32; unlike the two robot
            // functions, no string is read.
            if (count == 5)
            {
                System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (System.Int32)Lua.LuaManager.GetNumber(L, 4);
                System.Int32 arg4 = (System.Int32)Lua.LuaManager.GetNumber(L, 5);
                System.Int32 o = Client.Arena.ArenaUtility.CreateSparringPlayer(arg0, arg1, arg2, arg3, arg4);
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181662) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int SendArenaOverChallenge(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Three numbers are read. The second goes through an Int64 cast instead of Int32, so a
            // value such as 5000000000 keeps its size instead of falling outside the Int32 range
            // that the other two use.
            if (count == 3)
            {
                System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 1);
                System.Int64 arg1 = (System.Int64)Lua.LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
                Client.Arena.ArenaUtility.SendArenaOverChallenge(arg0, arg1, arg2);
                // Nothing is pushed, so the callback returns 0 and the Lua call yields no values.
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181806) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int SetPlayerEquip(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // The type test has to come first because the next branch accepts any second argument.
            // CheckTypes, starting at index 1, must find a PlayerInfo and then an EquipItem for
            // the EquipItem overload to run.
            if (count == 2 && Lua.LuaManager.CheckTypes(L, 1, typeof(Client.PlayerInfo), typeof(Client.Stock.EquipItem)))
            {
                Client.PlayerInfo arg0 = (Client.PlayerInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.EquipItem arg1 = (Client.Stock.EquipItem)Lua.LuaManager.GetNetObject(L, 2);
                Client.Arena.ArenaUtility.SetPlayerEquip(arg0, arg1);
                return 0;
            }
            else if (count == 2)
            {
                Client.PlayerInfo arg0 = (Client.PlayerInfo)Lua.LuaManager.GetNetObject(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                Client.Arena.ArenaUtility.SetPlayerEquip(arg0, arg1);
                return 0;
            }
            else
            {
                // Counts other than 2 report an error with the count appended; for example, a call
                // with three values reports 3.
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(181954) + count);
                return 0;
            }
        }
    }
}
