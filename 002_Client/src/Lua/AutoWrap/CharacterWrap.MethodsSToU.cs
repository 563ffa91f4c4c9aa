/*
 * Exposes a set of Client.Character.Character instance methods, property accessors and one static
 * field to Lua as native callbacks. Each method wrapper reads the argument count with lua_gettop,
 * takes the character from stack slot 1, converts the remaining slots to C# types, calls the
 * member, and returns the number of values it pushed. Overloads are chosen by exact argument count
 * alone, and any other count raises a Lua error. Property accessors follow the index and
 * assignment layout: the object is in slot 1, and for setters the new value is in slot 3. Apart
 * from the static _campIndicatorModelConfig field on Character, which all characters share, every
 * accessor reads or writes a single character instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Static bridge between Lua scripts and Client.Character.Character. Each method reads its
    /// arguments from the Lua stack, calls the matching character member, and returns how many
    /// values it pushed back for Lua.
    /// </summary>
    public partial class CharacterWrap
    {
        /// <summary>
        /// The attribute marks this static method as a native callback matching the LuaCSFunction
        /// delegate, so the Lua runtime can call it directly. The integer it returns is the number
        /// of results Lua takes from the top of the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetSkillAIActor(IntPtr L)
        {
            // With method-call syntax the character itself occupies slot 1, so count includes it.
            // For example, obj:SetSkillAIActor(actor) gives a count of 2, and a call with no actor
            // gives 1 and falls into the error branch.
            int count = LuaDLL.lua_gettop(L);

            // Overloads are picked only by argument count. Types are not checked, so a wrong type
            // surfaces as a cast failure or a conversion done by LuaManager.
            if (count == 2)
            {
                // If slot 1 holds something other than a Character, the cast throws. If it yields
                // null, the cast succeeds and the call further down throws instead.
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                Unique.Skill.ISkillAIActor skillAIActor;
                // The actor is taken as whatever managed object slot 2 maps to. A Lua nil or an
                // object of another type is passed through GetNetObject and then the cast, with no
                // check in between.
                skillAIActor = (Unique.Skill.ISkillAIActor)LuaManager.GetNetObject(L, 2);
                obj.SetSkillAIActor(skillAIActor);
                // Returning 0 means the Lua call gives back no values, so a script that assigns
                // the result gets nil.
                return 0;
            }
            else
            {
                // The count is appended straight after the method name with no separator. A call
                // with 3 arguments reads as "...SetSkillAIActor3".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SetSkillAIActor" + count);
                // This return is not reached after luaL_error. It exists only to satisfy the C#
                // compiler.
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and returns a single boolean to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ShouldDisappear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool o = obj.ShouldDisappear();
                // One boolean is pushed, and the return of 1 below tells Lua to take exactly that
                // value as the call's result.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.ShouldDisappear" + count);
                return 0;
            }
        }

        /// <summary>
        /// Wraps a six-parameter character method. The arguments map one to one onto stack slots 2
        /// through 7, in the order the callee declares them.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SkillReceiverCollection(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Seven stack slots are needed: the character plus six parameters. A missing trailing
            // argument is an error rather than a default.
            if (count == 7)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The first parameter is read as a Lua number and truncated toward zero, so 2.7
                // becomes 2 and -2.7 becomes -2.
                int param0 = (int)LuaManager.GetNumber(L, 2);
                // The enum is cast from an int with no range check, so any number a script passes
                // becomes an EffectAreaType value, even one that is undefined.
                Unique.Skill.EffectAreaType param1 = (Unique.Skill.EffectAreaType)(int)LuaManager.GetNumber(L, 3);
                // These three values arrive as doubles and are narrowed to float. Precision beyond
                // about seven significant digits is lost before the call.
                float param2 = (float)LuaManager.GetNumber(L, 4);
                float param3 = (float)LuaManager.GetNumber(L, 5);
                float param4 = (float)LuaManager.GetNumber(L, 6);
                // The collection is passed by reference. Anything the callee adds to it can be
                // seen by the Lua side that owns the object.
                ICollection<Unique.Skill.ISkillReceiver> param5 = (ICollection<Unique.Skill.ISkillReceiver>)LuaManager.GetNetObject(L, 7);
                // No value is pushed afterwards. Any results the callee produces reach Lua only
                // through the collection passed in slot 7.
                obj.SkillReceiverCollection(param0, param1, param2, param3, param4, param5);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SkillReceiverCollection" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and an index, and returns one number that encodes the
        /// CastSkillResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartChargeSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // A fractional Lua number is truncated toward zero by the int cast, so 1.9 becomes
                // skill index 1.
                int indexType = (int)LuaManager.GetNumber(L, 2);
                // The result is captured before anything is pushed, so the stack still holds only
                // the two arguments when the number is added on top.
                Client.Character.CastSkillResult o = obj.StartChargeSkill(indexType);
                // The CastSkillResult is returned to Lua as its numeric value. Scripts must
                // compare against the enum's integer values, not names.
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartChargeSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and a position, and returns whether the callee reported success as a
        /// Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartFishingBegin(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // Slot 2 is converted by GetVector3, so the script must pass whatever Lua form of
                // a vector that helper accepts.
                Vector3 param = LuaManager.GetVector3(L, 2);
                // The boolean result is pushed unchanged, so Lua sees true or false exactly as the
                // character method returned it.
                bool o = obj.StartFishingBegin(param);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartFishingBegin" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and returns the callee's boolean result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartFishingBomb(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool o = obj.StartFishingBomb();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartFishingBomb" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and returns the callee's boolean result, in the same way as
        /// StartFishingBomb.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartFishingOver(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool o = obj.StartFishingOver();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartFishingOver" + count);
                return 0;
            }
        }

        /// <summary>
        /// Two overloads are chosen by count. Two slots give an open-ended move, and three slots
        /// add an explicit duration.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartManuallyMove(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                Vector3 direction = LuaManager.GetVector3(L, 2);
                // With no duration argument, the move is given positive infinity. It then runs
                // until StopManuallyMove or another action ends it.
                bool o = obj.StartManuallyMove(direction, float.PositiveInfinity);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                Vector3 direction = LuaManager.GetVector3(L, 2);
                // The double is narrowed to float. A script that passes a huge value gets float
                // rounding or infinity, not an error.
                float time = (float)LuaManager.GetNumber(L, 3);
                // Both branches return the callee's boolean, so a script gets a result in the same
                // shape whichever form it uses.
                bool o = obj.StartManuallyMove(direction, time);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartManuallyMove" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and an index. Nothing is pushed back, so the Lua call yields no
        /// values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The index is truncated toward zero before the call, in the same way as in
                // StartChargeSkill.
                int indexType = (int)LuaManager.GetNumber(L, 2);
                obj.StartPassiveSkill(indexType);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartPassiveSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Needs exactly four slots: the character, then effect, alpha and speed, in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartSkillInvisible(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The effect value keeps its fraction, but alpha and speed are truncated to ints.
                // For example, 0.5 for alpha becomes 0.
                float effect = (float)LuaManager.GetNumber(L, 2);
                int alpha = (int)LuaManager.GetNumber(L, 3);
                int speed = (int)LuaManager.GetNumber(L, 4);
                // No result is pushed back. Any effect of the call shows only through the
                // character's later state.
                obj.StartSkillInvisible(effect, alpha, speed);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StartSkillInvisible" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopAction(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.StopAction();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopAction" + count);
                return 0;
            }
        }

        /// <summary>
        /// Mirrors StartChargeSkill in shape: it takes one index, truncates it to int, and returns
        /// the numeric CastSkillResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopChargeSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                int indexType = (int)LuaManager.GetNumber(L, 2);
                Client.Character.CastSkillResult o = obj.StopChargeSkill(indexType);
                // The result is returned as an int, in the same way as StartChargeSkill.
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopChargeSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopForceAction(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.StopForceAction();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopForceAction" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes one index and returns the numeric CastSkillResult, with the same shape as
        /// StopChargeSkill.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopLoopSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // A fractional index is truncated toward zero, so 0.9 is passed as 0.
                int indexType = (int)LuaManager.GetNumber(L, 2);
                Client.Character.CastSkillResult o = obj.StopLoopSkill(indexType);
                // The result goes back to Lua as a number, so a script reads the CastSkillResult
                // as an integer.
                LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopLoopSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and returns the callee's boolean. Unlike StartManuallyMove, it
        /// has no overloads.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopManuallyMove(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool o = obj.StopManuallyMove();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopManuallyMove" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes one index and pushes nothing back. The index is named i here but is converted
        /// exactly like indexType in StartPassiveSkill.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                int i = (int)LuaManager.GetNumber(L, 2);
                obj.StopPassiveSkill(i);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopPassiveSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopSFX(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.StopSFX();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopSFX" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back. It needs none of the three values that
        /// StartSkillInvisible reads.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopSkillInvisible(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.StopSkillInvisible();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopSkillInvisible" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back. It reads none of the five parameters
        /// that Transformation takes.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StopTransformation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.StopTransformation();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.StopTransformation" + count);
                return 0;
            }
        }

        /// <summary>
        /// Two overloads are chosen by count. Two slots give an indicator type with the show flag
        /// fixed to true, and three slots let the script choose the flag.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchCampIndicator(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The CampIndicator value is not range-checked. Any int is cast straight to the
                // enum.
                Client.CampIndicator indicatorType = (Client.CampIndicator)(int)LuaManager.GetNumber(L, 2);
                // With the show flag left out, the indicator is shown, so calling with two
                // arguments is the same as passing true.
                obj.SwitchCampIndicator(indicatorType, true);
                return 0;
            }
            else if (count == 3)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                Client.CampIndicator indicatorType = (Client.CampIndicator)(int)LuaManager.GetNumber(L, 2);
                // The flag is read by GetBoolean, so how a non-boolean Lua value in slot 3 becomes
                // true or false is decided by that helper.
                bool show = LuaManager.GetBoolean(L, 3);
                obj.SwitchCampIndicator(indicatorType, show);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SwitchCampIndicator" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SyncFollowersCamp(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.SyncFollowersCamp();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SyncFollowersCamp" + count);
                return 0;
            }
        }

        /// <summary>
        /// Two overloads are chosen by count: one slot uses the default flag, and two slots read it
        /// from the script.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SyncMonsterCampIndicator(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // A missing showSelf defaults to true, which matches the explicit two-argument
                // form with true.
                obj.SyncMonsterCampIndicator(true);
                return 0;
            }
            else if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The flag comes from slot 2, because slot 1 is the character.
                bool showSelf = LuaManager.GetBoolean(L, 2);
                obj.SyncMonsterCampIndicator(showSelf);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SyncMonsterCampIndicator" + count);
                return 0;
            }
        }

        /// <summary>
        /// Has the same count-based overloads as SyncMonsterCampIndicator, with one or two slots
        /// and a default of true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SyncPetsCampIndicator(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // A missing showSelf defaults to true here as well.
                obj.SyncPetsCampIndicator(true);
                return 0;
            }
            else if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool showSelf = LuaManager.GetBoolean(L, 2);
                obj.SyncPetsCampIndicator(showSelf);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.SyncPetsCampIndicator" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and a time delta, and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Tick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The frame delta arrives as a Lua double and is narrowed to float before Tick is
                // called.
                float delta = (float)LuaManager.GetNumber(L, 2);
                // Each Lua call produces exactly one Tick, with the delta the script supplied. No
                // clamping or accumulation happens here.
                obj.Tick(delta);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.Tick" + count);
                return 0;
            }
        }

        /// <summary>
        /// Needs exactly six slots. The five parameters follow the character in the callee's order:
        /// cardId, effect, isExchange, transformType, removeAllBuffer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Transformation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 6)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The card id is read as a string from slot 2. What a non-string value in that
                // slot becomes depends on GetString.
                string cardId = LuaManager.GetString(L, 2);
                float effect = (float)LuaManager.GetNumber(L, 3);
                bool isExchange = LuaManager.GetBoolean(L, 4);
                // transformType is truncated to int. cardId is passed through as the string read
                // from the stack.
                int transformType = (int)LuaManager.GetNumber(L, 5);
                // The last flag is read from slot 6. Leaving it out drops the count to 5, which
                // raises the error rather than using a default.
                bool removeAllBuffer = LuaManager.GetBoolean(L, 6);
                obj.Transformation(cardId, effect, isExchange, transformType, removeAllBuffer);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.Transformation" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and returns the callee's boolean result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int TransIgnoreOtherPassiveSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                bool o = obj.TransIgnoreOtherPassiveSkill();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.TransIgnoreOtherPassiveSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UnloadCampIndicatorModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.UnloadCampIndicatorModel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UnloadCampIndicatorModel" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and one part index, and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UnloadChildModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The part index is truncated to int. Its range is not checked here.
                int childPartIndex = (int)LuaManager.GetNumber(L, 2);
                obj.UnloadChildModel(childPartIndex);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UnloadChildModel" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back. Unlike UnloadChildModel, it takes no
        /// index.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UnloadChildrenModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.UnloadChildrenModel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UnloadChildrenModel" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UnloadModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.UnloadModel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UnloadModel" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UnloadWeapon(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.UnloadWeapon();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UnloadWeapon" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the character. Unlike UpdateMoveActionSpeed, it needs no action name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UpdateAttackActionSpeed(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                obj.UpdateAttackActionSpeed();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UpdateAttackActionSpeed" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes the character and an action name, and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int UpdateMoveActionSpeed(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                // The action name is passed as read. No check is made here that the name exists.
                string actionName = LuaManager.GetString(L, 2);
                obj.UpdateMoveActionSpeed(actionName);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Character.UpdateMoveActionSpeed" + count);
                return 0;
            }
        }

        /// <summary>
        /// Reads the static config, so it does not look at the stack and has no null check on an
        /// instance, unlike the instance getters further down.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get__campIndicatorModelConfig(IntPtr L)
        {
            // This is a static field, so no instance is read from the stack, and every character
            // shares the same config array.
            LuaManager.Push<Metadata.ClientConfig.CampIndicatorModelConfig>(L, Client.Character.Character._campIndicatorModelConfig);
            return 1;
        }

        /// <summary>
        /// Unlike the instance setters, it does no null check on slot 1, because no instance is
        /// needed to assign a static field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set__campIndicatorModelConfig(IntPtr L)
        {
            // The setter takes the new value from stack index 3, not 2, because a property
            // assignment passes the object, the key and then the value. A value that is not a
            // CampIndicatorModelConfig array fails the cast and throws.
            Client.Character.Character._campIndicatorModelConfig = (Metadata.ClientConfig.CampIndicatorModelConfig[])LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// This getter follows the same null-check-then-cast sequence as the other instance getters
        /// in this file.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_GetSFXRTPCValue(IntPtr L)
        {
            // A property getter receives the indexed object at slot 1 and the key at slot 2.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                // luaL_error does not return to this code, because it unwinds through Lua. The
                // cast below is therefore never reached with a null object.
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            // If slot 1 holds a non-null object that is not a Character, the cast throws.
            Client.Character.Character obj = (Client.Character.Character)o;

            // GetSFXRTPCValue is pushed as a value, not invoked here. Lua gets whatever the member
            // yields when it is read, so a script can call it itself if it is a delegate.
            LuaManager.Push(L, obj.GetSFXRTPCValue);
            return 1;
        }

        /// <summary>
        /// Reads the height from the character in slot 1 and pushes it as one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_CharacterHeight(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            // The float height goes back to Lua as a number.
            LuaManager.Push(L, obj.CharacterHeight);
            return 1;
        }

        /// <summary>
        /// Assigns the height on the character in slot 1. It pushes nothing back, as an assignment
        /// needs no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_CharacterHeight(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            // The value comes from index 3, because index 2 holds the property key. The Lua number
            // is a double and is narrowed to float.
            obj.CharacterHeight = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Reads the radius from the character in slot 1 and pushes it as one value, in the same
        /// way as get_CharacterHeight.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_CharacterRadius(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            LuaManager.Push(L, obj.CharacterRadius);
            return 1;
        }

        /// <summary>
        /// Assigns the radius on the character in slot 1 and pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_CharacterRadius(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            // As with CharacterHeight, index 3 holds the assigned value and the double is narrowed
            // to float.
            obj.CharacterRadius = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only from Lua. There is no matching setter, so a script assignment to DeadTime does
        /// not reach this wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_DeadTime(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            // The value is pushed through whichever Push overload matches DeadTime's declared
            // type.
            LuaManager.Push(L, obj.DeadTime);
            return 1;
        }

        /// <summary>
        /// Read-only from Lua, like DeadTime. It pushes the character's ReviveTime as one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_ReviveTime(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index an null reference by key");
            }
            Client.Character.Character obj = (Client.Character.Character)o;

            // Returning 1 makes the pushed ReviveTime the result of the Lua index expression.
            LuaManager.Push(L, obj.ReviveTime);
            return 1;
        }
    }
}
