/*
 * Exposes Client.SkillCoreSynthesizer to Lua scripts as static callbacks that Register gathers
 * into a method table and a field table and hands to LuaManager.RegisterLib. Each method callback
 * reads the Lua stack depth and picks an overload by argument count. It takes the instance from
 * slot 1, converts the remaining slots (numbers truncated to int, enums cast from int), calls the
 * instance method and pushes back any result. A wrong argument count raises a Lua error built from
 * a looked-up message with the count appended. The wrapper has no fields, so every call works only
 * on the stack it is given.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
    /// <summary>
    /// Every member except the empty constructor is static, so an instance of this wrapper carries
    /// nothing and only Register and the callbacks matter.
    /// </summary>
    public class SkillCoreSynthesizerWrap
    {
        public SkillCoreSynthesizerWrap()
        {
        }
        /// <summary>
        /// Binds each Lua-visible name to its callback and registers the whole set under the
        /// library name "Client.SkillCoreSynthesizer" for the given Lua state.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a name fetched from JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T
            // by its numeric key with one callback below, so renaming a callback here does not
            // change its Lua name.
            LuaMethod[] methods =
            {
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(New)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaInterface.LuaCSFunction(Clear)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(704926), new LuaInterface.LuaCSFunction(ClearSlots)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(227168), new LuaInterface.LuaCSFunction(CopyFrom)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(704950), new LuaInterface.LuaCSFunction(EquipSkillCore)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(704982), new LuaInterface.LuaCSFunction(GetSkillCoreByID)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705018), new LuaInterface.LuaCSFunction(GetSkillCoreBySlot)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705058), new LuaInterface.LuaCSFunction(GetSkillCoreCombine)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705100), new LuaInterface.LuaCSFunction(GetSkillCoreCombineCount)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705152), new LuaInterface.LuaCSFunction(GetSkillCoreCount)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(661992), new LuaInterface.LuaCSFunction(GetSkillCoreIDs)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705190), new LuaInterface.LuaCSFunction(GetSynthSkill)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705220), new LuaInterface.LuaCSFunction(GetSynthSkillLevel)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705260), new LuaInterface.LuaCSFunction(NeedUpgrade)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705286), new LuaInterface.LuaCSFunction(RebuildSlots)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705314), new LuaInterface.LuaCSFunction(SetSkillCore)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705342), new LuaInterface.LuaCSFunction(SetSkillCoreCombine)),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705384), new LuaInterface.LuaCSFunction(UnEquipSkillCore))
            };

            // The first field has both a getter and a setter. The second passes null for the
            // setter, so SkillCombinations is read-only through this table.
            LuaField[] fields =
			{
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705420), new LuaInterface.LuaCSFunction(get_CurrentSkillCombineID), new LuaInterface.LuaCSFunction(set_CurrentSkillCombineID)),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705466), new LuaInterface.LuaCSFunction(get_SkillCombinations), null)
            };

            // The method and field arrays built above are passed together with the wrapped type,
            // so Lua lookups on a pushed SkillCoreSynthesizer resolve to these callbacks.
            LuaManager.RegisterLib(L, "Client.SkillCoreSynthesizer", typeof(Client.SkillCoreSynthesizer), methods, fields, typeof(object));
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method under ahead-of-time
        /// compilation; like every callback here it returns how many values it pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack. With the constructor the
            // count must be exactly zero, so any argument at all, such as a table passed by colon
            // syntax, takes the error branch.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.SkillCoreSynthesizer obj = new Client.SkillCoreSynthesizer();
                // The new instance goes back to Lua through LuaManager.Push as the single return
                // value.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error; the message is the looked-up text followed by the
                // count, so two stray arguments append "2". The return after it only satisfies the
                // C# signature.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705504) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Ignores the stack entirely and pushes the System.Type object rather than an
            // instance, so the call works with any argument count.
            LuaManager.Push(L, typeof(Client.SkillCoreSynthesizer));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // A count of 1 means only the instance is present, which is what a colon call such as
            // obj:Clear() produces.
            if (count == 1)
            {
                // Slot 1 is cast directly; a different object type throws InvalidCastException,
                // and a null result makes the following call throw NullReferenceException.
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705630) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int ClearSlots(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as Clear: instance only, no values returned.
            if (count == 1)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                obj.ClearSlots();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705760) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CopyFrom(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two values are the instance and the source. In that case the second CopyFrom
            // parameter is fixed to true, so obj:CopyFrom(other) behaves like obj:CopyFrom(other,
            // true).
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SkillCoreSynthesizer arg0 = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 2);
                obj.CopyFrom(arg0, true);
                return 0;
            }
            else if (count == 3)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SkillCoreSynthesizer arg0 = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                obj.CopyFrom(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(705900) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int EquipSkillCore(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Three values select the two-parameter overload, with the core ID in slot 2 and the
            // slot type in slot 3.
            if (count == 3)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                // GetNumber yields a double and the cast truncates toward zero, so 7.9 becomes 7
                // and -1.5 becomes -1.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                // Going through int lets any integer become a SkillCoreSlotType, including values
                // that no named member defines.
                Client.SkillCoreSlotType arg1 = (Client.SkillCoreSlotType)(int)LuaManager.GetNumber(L, 3);
                bool o = obj.EquipSkillCore(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                Client.SkillCoreSlotType arg1 = (Client.SkillCoreSlotType)(int)LuaManager.GetNumber(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                bool o = obj.EquipSkillCore(arg0, arg1, arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706036) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreByID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects the instance plus one numeric ID; the found SkillCore is pushed through
            // LuaManager.Push as one result.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                Client.SkillCore o = obj.GetSkillCoreByID(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706184) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreBySlot(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The slot type is read as a number and cast to the enum, so Lua passes the enum's
            // integer value here.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SkillCoreSlotType arg0 = (Client.SkillCoreSlotType)(int)LuaManager.GetNumber(L, 2);
                Client.SkillCore o = obj.GetSkillCoreBySlot(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706336) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreCombine(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as GetSkillCoreByID, but the number is passed to GetSkillCoreCombine and
            // a SkillCoreCombine is pushed.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                Client.SkillCoreCombine o = obj.GetSkillCoreCombine(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706492) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreCombineCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Instance only. The int result is pushed as a Lua number, a double, which holds every
            // int value exactly.
            if (count == 1)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int o = obj.GetSkillCoreCombineCount();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706650) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as GetSkillCoreCombineCount, returning the core count.
            if (count == 1)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int o = obj.GetSkillCoreCount();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706818) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreIDs(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The int array is handed to LuaManager.Push as one value, so Lua receives a single
            // result.
            if (count == 1)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int[] o = obj.GetSkillCoreIDs();
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(706972) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSynthSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The SynthSkillType argument arrives as a number, such as 2, and is cast through int
            // to the enum.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SynthSkillType arg0 = (Client.SynthSkillType)(int)LuaManager.GetNumber(L, 2);
                int o = obj.GetSynthSkill(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707122) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSynthSkillLevel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same conversion as GetSynthSkill, but the level from GetSynthSkillLevel is pushed
            // instead.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SynthSkillType arg0 = (Client.SynthSkillType)(int)LuaManager.GetNumber(L, 2);
                int o = obj.GetSynthSkillLevel(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707268) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int NeedUpgrade(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects the instance and one number truncated to int; the boolean answer is pushed
            // with lua_pushboolean.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                bool o = obj.NeedUpgrade(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707424) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int RebuildSlots(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Instance only, nothing returned, matching Clear and ClearSlots.
            if (count == 1)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                obj.RebuildSlots();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707566) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetSkillCore(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Both numbers are truncated to int and passed in stack order, so slot 2 becomes the
            // first argument and slot 3 the second.
            if (count == 3)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                Client.SkillCore o = obj.SetSkillCore(arg0, arg1);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707710) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetSkillCoreCombine(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two values select the one-parameter overload with just the combine ID.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                Client.SkillCoreCombine o = obj.SetSkillCoreCombine(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 4)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                // Slot 3 must hold an object that LuaManager can return as an int[]; a different
                // type throws InvalidCastException at this cast.
                int[] arg1 = (int[])LuaManager.GetNetObject(L, 3);
                // Slot 4 is read as a string and passed as the third argument.
                string arg2 = LuaManager.GetString(L, 4);
                Client.SkillCoreCombine o = obj.SetSkillCoreCombine(arg0, arg1, arg2);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(707854) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int UnEquipSkillCore(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects the instance and a slot type number; the result of the unequip is pushed as
            // a boolean.
            if (count == 2)
            {
                Client.SkillCoreSynthesizer obj = (Client.SkillCoreSynthesizer)LuaManager.GetNetObject(L, 1);
                Client.SkillCoreSlotType arg0 = (Client.SkillCoreSlotType)(int)LuaManager.GetNumber(L, 2);
                bool o = obj.UnEquipSkillCore(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(708012) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_CurrentSkillCombineID(IntPtr L)
        {
            // Property accessors fetch the instance with GetLuaObject instead of GetNetObject and
            // do not check the argument count.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                // This error message has no count appended, unlike the method callbacks.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(708164));
            }

            Client.SkillCoreSynthesizer self = (Client.SkillCoreSynthesizer)obj;

            // Pushes the current property value as the single result.
            LuaManager.Push(L, self.CurrentSkillCombineID);

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_CurrentSkillCombineID(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(708270));
            }

            Client.SkillCoreSynthesizer self = (Client.SkillCoreSynthesizer)obj;
            // The new value is read from slot 3 and truncated to int, so assigning 4.6 from Lua
            // stores 4; slot 2 is not read here.
            self.CurrentSkillCombineID = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_SkillCombinations(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(708376));
            }

            Client.SkillCoreSynthesizer self = (Client.SkillCoreSynthesizer)obj;

            // Pushes whatever the SkillCombinations property returns; with no setter registered,
            // Lua can read this field but not replace it.
            LuaManager.Push(L, self.SkillCombinations);

            return 1;
        }
    }
}
