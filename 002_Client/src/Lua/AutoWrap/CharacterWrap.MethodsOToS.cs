/*
 * Exposes a game character object's instance methods to Lua scripts as static functions that
 * native Lua can call. Each function reads how many values Lua passed, uses that count to choose
 * an overload, and takes the character instance from stack slot 1. It converts the later slots
 * with LuaManager getters and calls the matching character method, filling any trailing arguments
 * the script leaves out with fixed defaults. Each function returns how many values it pushed back
 * onto the Lua stack, and an argument count it does not handle raises a Lua error. Lua function
 * arguments are wrapped in small closure objects that forward calls to the LuaFunction.
 */
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
	public partial class CharacterWrap
	{
		/// <summary>
		/// The attribute lets this static method be handed to native Lua as a LuaCSFunction pointer
		/// under ahead-of-time compilation. Every wrapper below follows the same pattern, so a new
		/// wrapper needs the attribute as well and must stay static.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnPassiveSkillFinished(IntPtr L)
		{
			// Holds how many values this function leaves on the Lua stack for the caller; it stays
			// zero here because the character method returns void.
			int result;
			// lua_gettop counts every value on the stack, including the receiver when Lua uses
			// colon syntax, so obj:OnPassiveSkillFinished(s) arrives as 2.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// Slot 1 is always the receiver; a value of another type makes this cast throw
				// InvalidCastException.
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// This method takes PassiveSkill specifically, whereas OnSkillCast and
				// OnSkillFinished take the base Skill type.
				Unique.Skill.PassiveSkill skill = (Unique.Skill.PassiveSkill)LuaManager.GetNetObject(L, 2);
				obj.OnPassiveSkillFinished(skill);
				result = 0;
			}
			else
			{
				// The argument count is appended with no separator, so a call with one value
				// reports "...Character.OnPassiveSkillFinished1".
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnPassiveSkillFinished" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnPassiveSkillStarted(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			// Same two-value shape as OnPassiveSkillFinished; only the character method that is
			// called differs.
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				Unique.Skill.PassiveSkill skill = (Unique.Skill.PassiveSkill)LuaManager.GetNetObject(L, 2);
				obj.OnPassiveSkillStarted(skill);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnPassiveSkillStarted" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnSkillCast(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Any object the cast to the base Skill type accepts can be passed here.
				Unique.Skill.Skill skill = (Unique.Skill.Skill)LuaManager.GetNetObject(L, 2);
				obj.OnSkillCast(skill);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnSkillCast" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnSkillFinished(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			// Exactly three values are required: receiver, skill and a boolean. No shorter
			// overload supplies a default flag.
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				Unique.Skill.Skill arg = (Unique.Skill.Skill)LuaManager.GetNetObject(L, 2);
				// Slot 3 is read as a boolean and passed through unchanged as the second argument.
				bool arg2 = LuaManager.GetBoolean(L, 3);
				obj.OnSkillFinished(arg, arg2);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnSkillFinished" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnStatusFinished(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			// Mirrors OnSkillFinished with a StatusEffect in place of a Skill; the boolean in slot
			// 3 is mandatory here as well.
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				Unique.Skill.StatusEffect arg = (Unique.Skill.StatusEffect)LuaManager.GetNetObject(L, 2);
				bool arg2 = LuaManager.GetBoolean(L, 3);
				obj.OnStatusFinished(arg, arg2);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnStatusFinished" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnStatusStarted(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			// Unlike OnStatusFinished, this takes no boolean, so it accepts exactly two values.
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				Unique.Skill.StatusEffect statusEffect = (Unique.Skill.StatusEffect)LuaManager.GetNetObject(L, 2);
				obj.OnStatusStarted(statusEffect);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnStatusStarted" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnSubscribeRebuildCharacterData(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj;
				// The closure is created so that it can keep the LuaFunction from slot 2 alive for
				// the delegate, which the character may call after this wrapper has returned.
				CharacterWrap.SubscribeRebuildCharacterDataClosure arg = new CharacterWrap.SubscribeRebuildCharacterDataClosure();
				obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Slot 2 is read as a Lua function; the result is checked for null on the next
				// line before any delegate is made.
				arg.luaFunction = LuaManager.GetFunction(L, 2);
				// When slot 2 yields no function, null is passed instead of a delegate, because a
				// delegate over a closure with a null luaFunction would fail inside Invoke when
				// called.
				obj.OnSubscribeRebuildCharacterData((arg.luaFunction == null) ? null : new Action<Client.Character.Character>(arg.Invoke));
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnSubscribeRebuildCharacterData" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnUnsubscribeRebuildCharacterData(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj;
				// Builds a fresh closure on each call, exactly as OnSubscribeRebuildCharacterData
				// does, and stores the Lua function read from slot 2.
				CharacterWrap.UnsubscribeRebuildCharacterDataClosure arg = new CharacterWrap.UnsubscribeRebuildCharacterDataClosure();
				obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				arg.luaFunction = LuaManager.GetFunction(L, 2);
				// A missing function again passes null rather than a delegate whose Invoke would
				// dereference null.
				obj.OnUnsubscribeRebuildCharacterData((arg.luaFunction == null) ? null : new Action<Client.Character.Character>(arg.Invoke));
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.OnUnsubscribeRebuildCharacterData" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayAttackAction(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName = LuaManager.GetString(L, 2);
				bool arg = LuaManager.GetBoolean(L, 3);
				// With three values the float parameter defaults to 0.2f. The boolean the
				// character returns is pushed so the Lua call receives it.
				bool flag = obj.PlayAttackAction(actionName, arg, 0.2f);
				LuaDLL.lua_pushboolean(L, flag);
				// One value was pushed, so the Lua caller gets a single result.
				result = 1;
			}
			else if (count == 4)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName2 = LuaManager.GetString(L, 2);
				bool arg2 = LuaManager.GetBoolean(L, 3);
				// With four values, slot 4 replaces the 0.2f default; it is read as a Lua number
				// and narrowed to float.
				float arg3 = (float)LuaManager.GetNumber(L, 4);
				bool flag2 = obj2.PlayAttackAction(actionName2, arg2, arg3);
				LuaDLL.lua_pushboolean(L, flag2);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayAttackAction" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayBlendAction(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName = LuaManager.GetString(L, 2);
				// Two values use both defaults, 0.5f and 0.1f. Three values replace the first
				// default, and four replace both. For example, obj:PlayBlendAction("x", 0.8)
				// becomes PlayBlendAction("x", 0.8f, 0.1f).
				bool flag = obj.PlayBlendAction(actionName, 0.5f, 0.1f);
				LuaDLL.lua_pushboolean(L, flag);
				result = 1;
			}
			else if (count == 3)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName2 = LuaManager.GetString(L, 2);
				// The third value only ever fills the first float parameter; the second can be set
				// only by passing all four values.
				float arg = (float)LuaManager.GetNumber(L, 3);
				bool flag2 = obj2.PlayBlendAction(actionName2, arg, 0.1f);
				LuaDLL.lua_pushboolean(L, flag2);
				result = 1;
			}
			else if (count == 4)
			{
				Client.Character.Character obj3 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName3 = LuaManager.GetString(L, 2);
				float arg2 = (float)LuaManager.GetNumber(L, 3);
				float arg3 = (float)LuaManager.GetNumber(L, 4);
				bool flag3 = obj3.PlayBlendAction(actionName3, arg2, arg3);
				LuaDLL.lua_pushboolean(L, flag3);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayBlendAction" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayCommonAction(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName = LuaManager.GetString(L, 2);
				// Uses the same 0.2f default as the attack, move and normal action wrappers. Three
				// values override it.
				bool flag = obj.PlayCommonAction(actionName, 0.2f);
				LuaDLL.lua_pushboolean(L, flag);
				result = 1;
			}
			else if (count == 3)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName2 = LuaManager.GetString(L, 2);
				float arg = (float)LuaManager.GetNumber(L, 3);
				// The explicit float from slot 3 is narrowed from a Lua number before the call.
				bool flag2 = obj2.PlayCommonAction(actionName2, arg);
				LuaDLL.lua_pushboolean(L, flag2);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayCommonAction" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayEffectGFX(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string gfxName = LuaManager.GetString(L, 2);
				float samplingValue = (float)LuaManager.GetNumber(L, 3);
				// Accepts three to six values, and each extra value fills the next parameter in
				// order. Parameters that are not given default to scale 0f, comboName null and
				// refBoneName null, so four values give PlayEffectGFX(name, sampling, scale, null,
				// null).
				Unique.GFX o = obj.PlayEffectGFX(gfxName, samplingValue, 0f, null, null);
				// The returned GFX object goes back through LuaManager.Push as the single result,
				// so scripts can keep a handle to the effect.
				LuaManager.Push(L, o);
				result = 1;
			}
			else if (count == 4)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string gfxName2 = LuaManager.GetString(L, 2);
				float samplingValue2 = (float)LuaManager.GetNumber(L, 3);
				float scale = (float)LuaManager.GetNumber(L, 4);
				Unique.GFX o2 = obj2.PlayEffectGFX(gfxName2, samplingValue2, scale, null, null);
				LuaManager.Push(L, o2);
				result = 1;
			}
			else if (count == 5)
			{
				Client.Character.Character obj3 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string gfxName3 = LuaManager.GetString(L, 2);
				float samplingValue3 = (float)LuaManager.GetNumber(L, 3);
				float scale2 = (float)LuaManager.GetNumber(L, 4);
				string comboName = LuaManager.GetString(L, 5);
				// Five values supply comboName while the bone name stays null.
				Unique.GFX o3 = obj3.PlayEffectGFX(gfxName3, samplingValue3, scale2, comboName, null);
				LuaManager.Push(L, o3);
				result = 1;
			}
			else if (count == 6)
			{
				Client.Character.Character obj4 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string gfxName4 = LuaManager.GetString(L, 2);
				float samplingValue4 = (float)LuaManager.GetNumber(L, 3);
				float scale3 = (float)LuaManager.GetNumber(L, 4);
				string comboName2 = LuaManager.GetString(L, 5);
				string refBoneName = LuaManager.GetString(L, 6);
				// Six values fill every parameter; a bone name can be passed only if a value is
				// also given in the comboName slot.
				Unique.GFX o4 = obj4.PlayEffectGFX(gfxName4, samplingValue4, scale3, comboName2, refBoneName);
				LuaManager.Push(L, o4);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayEffectGFX" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayMoveAction(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName = LuaManager.GetString(L, 2);
				// Two values use the 0.2f default; a third value replaces it.
				bool flag = obj.PlayMoveAction(actionName, 0.2f);
				LuaDLL.lua_pushboolean(L, flag);
				result = 1;
			}
			else if (count == 3)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName2 = LuaManager.GetString(L, 2);
				float arg = (float)LuaManager.GetNumber(L, 3);
				bool flag2 = obj2.PlayMoveAction(actionName2, arg);
				LuaDLL.lua_pushboolean(L, flag2);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayMoveAction" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlayNormalAction(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName = LuaManager.GetString(L, 2);
				// Same overload shape and 0.2f default as PlayMoveAction; only the character
				// method differs.
				bool flag = obj.PlayNormalAction(actionName, 0.2f);
				LuaDLL.lua_pushboolean(L, flag);
				result = 1;
			}
			else if (count == 3)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string actionName2 = LuaManager.GetString(L, 2);
				float arg = (float)LuaManager.GetNumber(L, 3);
				bool flag2 = obj2.PlayNormalAction(actionName2, arg);
				LuaDLL.lua_pushboolean(L, flag2);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlayNormalAction" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int PlaySFX(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string sfxName = LuaManager.GetString(L, 2);
				// Takes only the sound name and returns the character's boolean result to Lua as
				// one value.
				bool flag = obj.PlaySFX(sfxName);
				LuaDLL.lua_pushboolean(L, flag);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.PlaySFX" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RebuildCharacterData(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// One value passes false; a second value overrides it with the boolean read from
				// slot 2.
				obj.RebuildCharacterData(false);
				result = 0;
			}
			else if (count == 2)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				bool arg = LuaManager.GetBoolean(L, 2);
				obj2.RebuildCharacterData(arg);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.RebuildCharacterData" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RebuildCharacterDefaultWeapon(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Accepts only the receiver; passing any extra value raises the argument-count
				// error instead of ignoring it.
				obj.RebuildCharacterDefaultWeapon();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.RebuildCharacterDefaultWeapon" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ReduceHealthPointValue(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			// All five arguments are required, six values counting the receiver. No defaults are
			// supplied for any of them.
			if (count == 6)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Slot 2 is cast to the ISkillCaster interface, so any object implementing it can
				// act as the caster, not just a character.
				Unique.Skill.ISkillCaster caster = (Unique.Skill.ISkillCaster)LuaManager.GetNetObject(L, 2);
				float hpChange = (float)LuaManager.GetNumber(L, 3);
				bool isMiss = LuaManager.GetBoolean(L, 4);
				// hpChange and critMultpilier are both narrowed from Lua numbers to float before
				// the call.
				float critMultpilier = (float)LuaManager.GetNumber(L, 5);
				bool dontApplyStatus = LuaManager.GetBoolean(L, 6);
				obj.ReduceHealthPointValue(caster, hpChange, isMiss, critMultpilier, dontApplyStatus);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ReduceHealthPointValue" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RemoveEffectResistance(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// The cast to int truncates toward zero, so a Lua value of 12.9 becomes status ID
				// 12.
				int statusID = (int)LuaManager.GetNumber(L, 2);
				obj.RemoveEffectResistance(statusID);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.RemoveEffectResistance" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RemoveMarkStatus(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// The mark status is identified by a string passed as fileName, not by a numeric
				// ID as in RemoveStatusEffect.
				string fileName = LuaManager.GetString(L, 2);
				obj.RemoveMarkStatus(fileName);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.RemoveMarkStatus" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int RemoveStatusEffect(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Truncates as in RemoveEffectResistance; a negative value such as -3.5 becomes
				// -3.
				int statusID = (int)LuaManager.GetNumber(L, 2);
				obj.RemoveStatusEffect(statusID);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.RemoveStatusEffect" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ReplaceShaderToSkillInvisible(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// The boolean is mandatory; no overload defaults it.
				bool passiveInvisible = LuaManager.GetBoolean(L, 2);
				obj.ReplaceShaderToSkillInvisible(passiveInvisible);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ReplaceShaderToSkillInvisible" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ReplaceShaderToWithOutXRay(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Takes no arguments beyond the receiver.
				obj.ReplaceShaderToWithOutXRay();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ReplaceShaderToWithOutXRay" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetActions(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// Only the receiver is accepted. The same holds for ResetAttackTimer, Revive and
				// Rooted below.
				obj.ResetActions();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ResetActions" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetAttackTimer(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				obj.ResetAttackTimer();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ResetAttackTimer" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetFSM(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// One value passes false for onBornIdle; two values pass the boolean read from
				// slot 2.
				obj.ResetFSM(false);
				result = 0;
			}
			else if (count == 2)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				bool onBornIdle = LuaManager.GetBoolean(L, 2);
				obj2.ResetFSM(onBornIdle);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ResetFSM" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetSkillProcessor(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// One value passes false for removeSkillEntry; a second value overrides it.
				obj.ResetSkillProcessor(false);
				result = 0;
			}
			else if (count == 2)
			{
				Client.Character.Character obj2 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				bool removeSkillEntry = LuaManager.GetBoolean(L, 2);
				obj2.ResetSkillProcessor(removeSkillEntry);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.ResetSkillProcessor" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Revive(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				obj.Revive();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.Revive" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Rooted(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				obj.Rooted();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.Rooted" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetElement(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 5)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// The number is truncated to int and then cast to the enum. Enum casts do not
				// check for defined members, so 2.6 becomes ElementType value 2, and an integer
				// with no matching member still passes through.
				Client.ElementType type = (Client.ElementType)((int)LuaManager.GetNumber(L, 2));
				float percent = (float)LuaManager.GetNumber(L, 3);
				float aoePercent = (float)LuaManager.GetNumber(L, 4);
				// percent, aoePercent and remainTime are each narrowed to float; all four
				// arguments must be present.
				float remainTime = (float)LuaManager.GetNumber(L, 5);
				obj.SetElement(type, percent, aoePercent, remainTime);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.SetElement" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetPassiveCreatSourceMask(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				// The mask is truncated toward zero to an int, like the status IDs above, and
				// passed unchanged.
				int mask = (int)LuaManager.GetNumber(L, 2);
				obj.SetPassiveCreatSourceMask(mask);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.SetPassiveCreatSourceMask" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetSFXRTPCValue(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string rtpcName = LuaManager.GetString(L, 2);
				// Slot 3 is kept as a double, unlike the other numeric wrappers here, which narrow
				// to float.
				double fadeTime = (double)LuaManager.GetNumber(L, 3);
				obj.SetSFXRTPCValue(rtpcName, fadeTime);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.SetSFXRTPCValue" + count);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetSFXSwitch(IntPtr L)
		{
			int result;
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Character obj = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				string groupName = LuaManager.GetString(L, 2);
				string switchName = LuaManager.GetString(L, 3);
				// The group name comes from slot 2 and the switch name from slot 3, so Lua must
				// pass them in that order.
				obj.SetSFXSwitch(groupName, switchName);
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Character.SetSFXSwitch" + count);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Adapts a LuaFunction to the Action&lt;Character&gt; OnSubscribeRebuildCharacterData expects.
		/// </summary>
		private sealed class SubscribeRebuildCharacterDataClosure
		{
			/// <summary>
			/// The wrapper sets this right after construction. It is never null when Invoke runs,
			/// because a delegate is created only for a non-null function.
			/// </summary>
			internal LuaFunction luaFunction;

			/// <summary>
			/// Receives the character the delegate is invoked with and passes it to the Lua
			/// function through CallAction as its only argument.
			/// </summary>
			internal void Invoke(Client.Character.Character p0)
			{
				this.luaFunction.CallAction(p0);
			}
		}

		/// <summary>
		/// Adapts a LuaFunction to the Action&lt;Character&gt; OnUnsubscribeRebuildCharacterData expects.
		/// </summary>
		private sealed class UnsubscribeRebuildCharacterDataClosure
		{
			/// <summary>
			/// Set by OnUnsubscribeRebuildCharacterData immediately after construction; a delegate
			/// is made only when it is non-null.
			/// </summary>
			internal LuaFunction luaFunction;

			/// <summary>
			/// Forwards the character argument to the stored Lua function through CallAction, as
			/// the subscribe closure does.
			/// </summary>
			internal void Invoke(Client.Character.Character p0)
			{
				this.luaFunction.CallAction(p0);
			}
		}
	}
}
