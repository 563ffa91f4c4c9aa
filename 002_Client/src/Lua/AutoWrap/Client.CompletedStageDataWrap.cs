/*
 * Lets Lua create Client.CompletedStageData objects from one integer and read or change their
 * per-difficulty records. Each difficulty is passed as a Client.Stages.LevelDifficulty number.
 * Register pairs every callback with a lookup key and hands them, plus a getter for StageID, to
 * LuaManager.RegisterLib. Instance callbacks expect the object in stack slot 1, so their argument
 * counts are one higher than the C# parameter count. Enums cross the boundary as numbers in both
 * directions, and a call with the wrong count ends in a Lua error whose message carries that
 * count.
 */
namespace Lua.AutoWrap
{
    using System;
    using Lua;
    using UnityEngine;
    using LuaCSFunction = LuaInterface.LuaCSFunction;
    using LuaDLL = LuaInterface.LuaDLL;

    public class CompletedStageDataWrap
    {
        public CompletedStageDataWrap() => mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), New), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), GetClassType), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xD316), __tostring), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F01C), AddAchievement), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F03C), GetClockGearCount), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F062), GetGrade), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F076), IsAchievementCompleted), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F0A6), SetClockGearCount), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F0CC), SetGrade) };
            LuaField[] fields = { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F0E0), get_StageID, null) };
            LuaManager.RegisterLib(L, "Client.CompletedStageData", typeof(Client.CompletedStageData), methods, fields, typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Exactly one number is required, and it is truncated to int, so 12.9 builds
            // CompletedStageData(12).
            if (count == 1)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                Client.CompletedStageData obj = new Client.CompletedStageData(arg0);
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F0F2) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.CompletedStageData));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Named after Lua's __tostring metamethod, which passes the object as its only
            // argument; the C# ToString result is pushed back as a Lua string.
            if (count == 1)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                string o = obj.ToString();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F16C) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddAchievement(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Slot 1 is the instance, slot 2 the difficulty number and slot 3 the integer, so
            // obj:AddAchievement(1, 4) becomes AddAchievement((LevelDifficulty)1, 4).
            if (count == 3)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.AddAchievement(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F1F4) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClockGearCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                // The int result is pushed as a Lua number.
                System.Int32 o = obj.GetClockGearCount(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F284) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetGrade(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                Client.LevelGradeType o = obj.GetGrade(arg0);
                // The grade enum is pushed as its underlying int, so Lua code compares it against
                // numbers, not enum names.
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F31A) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsAchievementCompleted(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 3);
                bool o = obj.IsAchievementCompleted(arg0, arg1);
                // Pushed as a Lua boolean, so Lua sees true or false rather than 1 or 0.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F39E) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetClockGearCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.SetClockGearCount(arg0, arg1);
                // Setters push nothing, so zero results are reported.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F43E) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetGrade(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.CompletedStageData obj = (Client.CompletedStageData)LuaManager.GetNetObject(L, 1);
                Client.Stages.LevelDifficulty arg0 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 2);
                // The grade arrives as a number and is cast with no range check, so any int,
                // whether defined in LevelGradeType or not, reaches SetGrade.
                Client.LevelGradeType arg1 = (Client.LevelGradeType)(int)LuaManager.GetNumber(L, 3);
                obj.SetGrade(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F4D4) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_StageID(IntPtr L)
        {
            // Unlike the methods, this getter checks no argument count; it reads slot 1 through
            // GetLuaObject and raises a Lua error if that yields null.
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null)
            {
                // Only the fixed message is used here; no count is appended.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4F558));
            }

            // A non-null object of another type makes this cast throw InvalidCastException.
            Client.CompletedStageData o = (Client.CompletedStageData)obj;
            LuaManager.Push(L, o.StageID);
            return 1;
        }

    }
}
