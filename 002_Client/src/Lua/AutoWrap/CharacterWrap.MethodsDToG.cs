/*
 * Lets Lua call a set of Client.Character.Character instance methods through static functions that
 * native code can invoke. Each function reads how many values Lua passed and acts only when that
 * count is one it accepts. It then takes the character from stack slot 1, converts the remaining
 * slots in order, calls the matching Character method and pushes any result back. The returned
 * integer is the number of results left for Lua: 0 for void calls, 1 for a single value, and 3
 * where out parameters come back too. Any other argument count raises a Lua error naming the
 * method.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using UnityEngine;
    using Unique;
    using Unique.Skill;
    using Client;
    using Client.Character;

    /// <summary>
    /// 对类Client.Character.Character的Lua包装类
    /// 注意:此文件为自动生成,请不要手动修改
    /// </summary>
    public partial class CharacterWrap
    {
        /// <summary>
        /// Lua-callable bridge for Character.DestroyPassiveSkill that takes the character and a
        /// numeric skill ID and returns nothing. MonoPInvokeCallback is the short form of the
        /// MonoPInvokeCallbackAttribute used on every other function here; it marks the static
        /// method so native Lua code can call it under ahead-of-time compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DestroyPassiveSkill(IntPtr L)
        {
            // A called C function sees only its own arguments on the stack, so lua_gettop gives
            // the argument count; a method-style call obj:DestroyPassiveSkill(5) gives 2.
            int count = LuaDLL.lua_gettop(L);
            // The count must match exactly, so an extra trailing value sends the call to the error
            // branch instead of being ignored.
            if (count == 2)
            {
                // Slot 1 always holds the character itself; the explicit cast throws
                // InvalidCastException if the object there is of another type.
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                // The Lua number is cast to int, which drops any fraction, so a skill ID of 12.7
                // reaches the character as 12.
                int skillID = (int)Lua.LuaManager.GetNumber(L, 2);
                obj.DestroyPassiveSkill(skillID);
                // Returning 0 tells Lua that no results were pushed, so local r =
                // obj:DestroyPassiveSkill(5) leaves r as nil.
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DestroyPassiveSkill"+count);
            // Reached only on the error branch; luaL_error raises a Lua error and does not return
            // normally, and this return exists because C# needs a value on every path. The count
            // is appended with no separator, so three arguments produce a message ending in
            // DestroyPassiveSkill3.
            return 0;
        }

        /// <summary>
        /// Same shape as DestroyPassiveSkill but forwards to Character.DestroySkill: two arguments,
        /// no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DestroySkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int skillID = (int)Lua.LuaManager.GetNumber(L, 2);
                obj.DestroySkill(skillID);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DestroySkill"+count);
            return 0;
        }

        /// <summary>
        /// Forwards to Character.DoCastPassiveSkillEffecting and needs exactly four values: the
        /// character, a PassiveSkill, a receiver and an EffectData, in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoCastPassiveSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 4)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                // Each object slot is cast to its parameter type, so values passed in the wrong
                // order fail at the cast rather than inside the character's method.
                Unique.Skill.PassiveSkill skill = (Unique.Skill.PassiveSkill)Lua.LuaManager.GetNetObject(L, 2);
                // The receiver is read through the ISkillReceiver interface, so any object
                // implementing it is accepted, not only a Character.
                ISkillReceiver receiver = (ISkillReceiver)Lua.LuaManager.GetNetObject(L, 3);
                EffectData effectData = (EffectData)Lua.LuaManager.GetNetObject(L, 4);
                obj.DoCastPassiveSkillEffecting(skill, receiver, effectData);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoCastPassiveSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Active-skill counterpart of DoCastPassiveSkillEffecting: slot 2 must hold a
        /// Unique.Skill.Skill rather than a PassiveSkill, and nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoCastSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 4)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.Skill skill = (Unique.Skill.Skill)Lua.LuaManager.GetNetObject(L, 2);
                ISkillReceiver receiver = (ISkillReceiver)Lua.LuaManager.GetNetObject(L, 3);
                EffectData effectData = (EffectData)Lua.LuaManager.GetNetObject(L, 4);
                obj.DoCastSkillEffecting(skill, receiver, effectData);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoCastSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Bridges Character.DoHitSkillEffecting with three values: the character, the skill and
        /// the EffectData. Unlike the cast variants, it has no receiver slot.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoHitSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.Skill skill = (Unique.Skill.Skill)Lua.LuaManager.GetNetObject(L, 2);
                EffectData effectData = (EffectData)Lua.LuaManager.GetNetObject(L, 3);
                obj.DoHitSkillEffecting(skill, effectData);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoHitSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Bridges Character.DoPassiveSkillEffecting with five values; slots 4 and 5 are plain
        /// numbers passed as the receiver count and the army effect value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoPassiveSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 5)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.PassiveSkill skill = (Unique.Skill.PassiveSkill)Lua.LuaManager.GetNetObject(L, 2);
                EffectData effectData = (EffectData)Lua.LuaManager.GetNetObject(L, 3);
                // Both numbers go through an int cast, so 3.0 from Lua becomes 3 and 2.6 becomes
                // 2.
                int receiverCount = (int)Lua.LuaManager.GetNumber(L, 4);
                int armyEffectValue = (int)Lua.LuaManager.GetNumber(L, 5);
                obj.DoPassiveSkillEffecting(skill, effectData, receiverCount, armyEffectValue);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoPassiveSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Receiving side of a passive skill, taking six values. The caster in slot 3 is read as
        /// ISkillCaster, and slots 5 and 6 are truncated to int and passed as senderCount and
        /// armyEffectValue.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoReceivePassiveSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 6)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.PassiveSkill skill = (Unique.Skill.PassiveSkill)Lua.LuaManager.GetNetObject(L, 2);
                ISkillCaster caster = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 3);
                EffectData effect = (EffectData)Lua.LuaManager.GetNetObject(L, 4);
                int senderCount = (int)Lua.LuaManager.GetNumber(L, 5);
                int armyEffectValue = (int)Lua.LuaManager.GetNumber(L, 6);
                obj.DoReceivePassiveSkillEffecting(skill, caster, effect, senderCount, armyEffectValue);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoReceivePassiveSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Mirrors DoReceivePassiveSkillEffecting for active skills; the number in slot 5 goes to
        /// the receiverCount parameter here, not senderCount, even though it sits in the same slot.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoReceiveSkillEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 6)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.Skill skill = (Unique.Skill.Skill)Lua.LuaManager.GetNetObject(L, 2);
                ISkillCaster caster = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 3);
                EffectData effect = (EffectData)Lua.LuaManager.GetNetObject(L, 4);
                int receiverCount = (int)Lua.LuaManager.GetNumber(L, 5);
                int armyEffectValue = (int)Lua.LuaManager.GetNumber(L, 6);
                obj.DoReceiveSkillEffecting(skill, caster, effect, receiverCount, armyEffectValue);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoReceiveSkillEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Applies a status effect through Character.DoStatusEffecting with the character, the
        /// StatusEffect and a numeric factor.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoStatusEffecting(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.StatusEffect statusEffect = (Unique.Skill.StatusEffect)Lua.LuaManager.GetNetObject(L, 2);
                // The factor is narrowed to float, so a value like 0.1 from Lua arrives as the
                // nearest float rather than exactly.
                float effectFactor = (float)Lua.LuaManager.GetNumber(L, 3);
                obj.DoStatusEffecting(statusEffect, effectFactor);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoStatusEffecting"+count);
            return 0;
        }

        /// <summary>
        /// Triggers passive skills through Character.DoTriggerPassiveSkill with four values: the
        /// character, an ISkillParticipant, a timing number and a DamageInfo.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DoTriggerPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 4)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillParticipant caster = (ISkillParticipant)Lua.LuaManager.GetNetObject(L, 2);
                // The timing arrives as a plain number and is cast to int, then to the enum. C#
                // does not check that the result names a defined member, so Lua must pass the
                // enum's numeric value.
                PassiveSkillTriggerTiming timing = (PassiveSkillTriggerTiming)(int)Lua.LuaManager.GetNumber(L, 3);
                DamageInfo info = (DamageInfo)Lua.LuaManager.GetNetObject(L, 4);
                obj.DoTriggerPassiveSkill(caster, timing, info);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.DoTriggerPassiveSkill"+count);
            return 0;
        }

        /// <summary>
        /// Wraps the parameterless Character.ExceedAttackTimer; only the character may be on the
        /// stack, and nothing is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ExceedAttackTimer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                obj.ExceedAttackTimer();
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.ExceedAttackTimer"+count);
            return 0;
        }

        /// <summary>
        /// Forces an action by name: slot 2 is read as a string and handed to
        /// Character.ForceAction, with no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ForceAction(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string action = Lua.LuaManager.GetString(L, 2);
                obj.ForceAction(action);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.ForceAction"+count);
            return 0;
        }

        /// <summary>
        /// Returns one number, the action length that Character.GetActionLength gives for the name
        /// in slot 2. The boolean in slot 3 chooses whether attack speed is applied, and all three
        /// values are required because the flag has no default.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetActionLength(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string actionName = Lua.LuaManager.GetString(L, 2);
                bool useAttackSpeed = Lua.LuaManager.GetBoolean(L, 3);
                float o = obj.GetActionLength(actionName, useAttackSpeed);
                // The float result is pushed as a Lua number, and returning 1 tells Lua that one
                // result is on the stack.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetActionLength"+count);
            return 0;
        }

        /// <summary>
        /// Looks up a bone by name and returns its Vector3 position through LuaManager.Push, which
        /// decides how the struct appears on the Lua side.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetBonePosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                UnityEngine.Vector3 o = obj.GetBonePosition(name);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetBonePosition"+count);
            return 0;
        }

        /// <summary>
        /// Rotation counterpart of GetBonePosition: same two arguments, with one Quaternion result
        /// pushed through LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetBoneRotation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                UnityEngine.Quaternion o = obj.GetBoneRotation(name);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetBoneRotation"+count);
            return 0;
        }

        /// <summary>
        /// Takes only the character and returns the CharacterData object from
        /// Character.GetCharacterData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCharacterData(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                CharacterData o = obj.GetCharacterData();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetCharacterData"+count);
            return 0;
        }

        /// <summary>
        /// Takes a numeric index in slot 2, truncated to int, and returns the ChildModelInfo that
        /// Character.GetChildModelInfo gives for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetChildModelInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int index = (int)Lua.LuaManager.GetNumber(L, 2);
                Unique.ChildModelInfo o = obj.GetChildModelInfo(index);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetChildModelInfo"+count);
            return 0;
        }

        /// <summary>
        /// One of two functions here that accept two argument counts. With two values it calls
        /// Character.GetCommonActionName with modify set to false; with three, it passes the Lua
        /// boolean through.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetCommonActionName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string orgAction = Lua.LuaManager.GetString(L, 2);
                // The omitted flag defaults to false, so obj:GetCommonActionName("run") behaves
                // like obj:GetCommonActionName("run", false).
                string o = obj.GetCommonActionName(orgAction, false);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string orgAction = Lua.LuaManager.GetString(L, 2);
                bool modify = Lua.LuaManager.GetBoolean(L, 3);
                string o = obj.GetCommonActionName(orgAction, modify);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetCommonActionName"+count);
            return 0;
        }

        /// <summary>
        /// Exposes a method with two out parameters. Lua must still pass three values, but the out
        /// arguments overwrite whatever was read from slots 2 and 3 before it is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetEffectingSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Skill.Skill skill = (Unique.Skill.Skill)Lua.LuaManager.GetNetObject(L, 2);
                bool isAttacker = Lua.LuaManager.GetBoolean(L, 3);
                bool o = obj.GetEffectingSkill(out skill, out isAttacker);
                // Results are pushed in order: the boolean return value, then the skill, then the
                // attacker flag. Lua therefore receives ok, skill, isAttacker, and the function
                // returns 3.
                LuaDLL.lua_pushboolean(L, o);
                Lua.LuaManager.Push(L, skill);
                Lua.LuaManager.Push(L, isAttacker);
                return 3;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetEffectingSkill"+count);
            return 0;
        }

        /// <summary>
        /// Asks whether the character resists a numeric effect target type; slot 2 is truncated to
        /// int and the answer comes back as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetEffectResistance(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int effectTargetType = (int)Lua.LuaManager.GetNumber(L, 2);
                bool o = obj.GetEffectResistance(effectTargetType);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetEffectResistance"+count);
            return 0;
        }

        /// <summary>
        /// Returns the FSMStateType from Character.GetFSMState.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetFSMState(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                FSMStateType o = obj.GetFSMState();
                // The enum is pushed as its integer value, so Lua code compares the state against
                // numbers, not names.
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetFSMState"+count);
            return 0;
        }

        /// <summary>
        /// Takes only the character and returns the int from Character.GetLastAttackerID as a Lua
        /// number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetLastAttackerID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int o = obj.GetLastAttackerID();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetLastAttackerID"+count);
            return 0;
        }

        /// <summary>
        /// Returns the Vector3 from Character.GetManuallyMoveDirection, pushed through
        /// LuaManager.Push the same way as bone positions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetManuallyMoveDirection(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 o = obj.GetManuallyMoveDirection();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetManuallyMoveDirection"+count);
            return 0;
        }

        /// <summary>
        /// Checks a named mark: slot 2 is the mark name, and the boolean from
        /// Character.GetMarkStatus is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetMarkStatus(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                string markName = Lua.LuaManager.GetString(L, 2);
                bool o = obj.GetMarkStatus(markName);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetMarkStatus"+count);
            return 0;
        }

        /// <summary>
        /// Takes only the character and pushes the Unique.Model from Character.GetModel through
        /// LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Model o = obj.GetModel();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetModel"+count);
            return 0;
        }

        /// <summary>
        /// Returns the float from Character.GetMoveSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetMoveSpeed(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                float o = obj.GetMoveSpeed();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetMoveSpeed"+count);
            return 0;
        }

        /// <summary>
        /// Returns the Unique.Relationship enum as its integer value, the same way GetFSMState
        /// does.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRelationship(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Relationship o = obj.GetRelationship();
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetRelationship"+count);
            return 0;
        }

        /// <summary>
        /// Fetches a skill by numeric ID. With two arguments byForm defaults to true, the opposite
        /// of GetCommonActionName's default; a third boolean overrides it, so obj:GetSkill(101,
        /// false) passes false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int skillID = (int)Lua.LuaManager.GetNumber(L, 2);
                Unique.Skill.Skill o = obj.GetSkill(skillID, true);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int skillID = (int)Lua.LuaManager.GetNumber(L, 2);
                bool byForm = Lua.LuaManager.GetBoolean(L, 3);
                Unique.Skill.Skill o = obj.GetSkill(skillID, byForm);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkill"+count);
            return 0;
        }

        /// <summary>
        /// Returns the ISkillAIActor from Character.GetSkillAIActor, pushed through LuaManager.Push
        /// as an interface-typed value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillAIActor(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillAIActor o = obj.GetSkillAIActor();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillAIActor"+count);
            return 0;
        }

        /// <summary>
        /// Returns the float from Character.GetSkillAttackSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillAttackSpeed(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                float o = obj.GetSkillAttackSpeed();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillAttackSpeed"+count);
            return 0;
        }

        /// <summary>
        /// Returns the float from Character.GetSkillCoolSpeed as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillCoolSpeed(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                float o = obj.GetSkillCoolSpeed();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillCoolSpeed"+count);
            return 0;
        }

        /// <summary>
        /// Returns the int from Character.GetSkillInvisibleSkillID as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillInvisibleSkillID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int o = obj.GetSkillInvisibleSkillID();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillInvisibleSkillID"+count);
            return 0;
        }

        /// <summary>
        /// Returns the EffectCampType as its integer value, so Lua sees only numbers, as with
        /// GetRelationship.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillParticipantCampType(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                EffectCampType o = obj.GetSkillParticipantCampType();
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillParticipantCampType"+count);
            return 0;
        }

        /// <summary>
        /// Returns the float from Character.GetSkillParticipantHeight as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillParticipantHeight(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                float o = obj.GetSkillParticipantHeight();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillParticipantHeight"+count);
            return 0;
        }

        /// <summary>
        /// Returns the int from Character.GetSkillParticipantID as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillParticipantID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                int o = obj.GetSkillParticipantID();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillParticipantID"+count);
            return 0;
        }

        /// <summary>
        /// Returns the Vector3 from Character.GetSkillParticipantPosition through LuaManager.Push;
        /// it takes only the character, and any other count raises the usual error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillParticipantPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 o = obj.GetSkillParticipantPosition();
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.GetSkillParticipantPosition"+count);
            return 0;
        }
    }
}
