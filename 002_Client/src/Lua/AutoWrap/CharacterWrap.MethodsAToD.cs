/*
 * Exposes methods and events of Character to Lua as static callbacks that take the Lua state
 * pointer. Each callback reads its arguments from the Lua stack through LuaManager, with index 1
 * holding the Character instance, calls the matching Character member, pushes any result, and
 * returns how many values it pushed. Overloads are chosen first by argument count and, where two
 * overloads share a count, by a CheckTypes test on the stack. A count that matches no form is
 * reported through luaL_error with S_LuaStackOverflow followed by the count. The event adders wrap
 * a Lua function in a delegate and hand that delegate back to Lua, and the removers need that same
 * object.
 */
using System;
using LuaInterface;
using Unique.Skill;
using Unique.Web;
using Client.Character;

namespace Lua.AutoWrap
{
	public partial class CharacterWrap
	{
		/// <summary>
		/// The MonoPInvokeCallback attribute marks the static method as a reverse P/Invoke target,
		/// which AOT-compiled Mono and IL2CPP builds require before native Lua can call it. The
		/// same attribute appears on every callback in this class.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop gives the number of values Lua passed, which here is the only way to tell
			// the call forms apart.
			int count = LuaDLL.lua_gettop(L);

			// Only an empty argument list builds a Character. For example, Character.New() pushes
			// one new instance, while Character.New(x) reaches the error branch with count 1.
			if (count == 0)
			{
				Character obj = new Character();
				// Returning 1 tells Lua that exactly one value, the new object, is on the stack as
				// the call's result.
				Lua.LuaManager.Push(L,obj);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// The argument count is not checked, so any arguments are ignored and the pushed
			// System.Type is always the single result.
			Lua.LuaManager.Push(L,typeof(Character));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnRebuildCharacterData(IntPtr L)
		{
			Character o = (Character)Lua.LuaManager.GetNetObject(L, 1);
			Action<Character> v;
			// If GetFunction yields null, v stays null. In C#, adding a null delegate to an event
			// leaves its invocation list unchanged.
			LuaFunction func = Lua.LuaManager.GetFunction(L, 2); v = func == null ? null : (arg1) =>
			{
				// Each time the event fires, the lambda calls the captured Lua function with the
				// Character that raised it. The calls run in a fixed order: begin, push the
				// argument, make the protected call, then end.
				func.BeginPCall();

				func.Push(arg1);

				func.PCall();

				func.EndPCall();
			};

			// A new lambda is made on every add, so registering the same Lua function twice adds
			// two separate handlers.
			o.OnRebuildCharacterData += v;
			// The delegate is returned to Lua as the handle for remove_OnRebuildCharacterData. A
			// different lambda instance capturing the same Lua function does not compare equal to
			// it, so only this object can unsubscribe the handler.
			Lua.LuaManager.Push(L, v);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnSkillInvisibleChanged(IntPtr L)
		{
			Character o = (Character)Lua.LuaManager.GetNetObject(L, 1);
			Action<Character> v;
			// This follows the same pattern as add_OnRebuildCharacterData, but subscribes to
			// OnSkillInvisibleChanged.
			LuaFunction func = Lua.LuaManager.GetFunction(L, 2); v = func == null ? null : (arg1) =>
			{
				func.BeginPCall();

				func.Push(arg1);

				func.PCall();

				func.EndPCall();
			};

			o.OnSkillInvisibleChanged += v;
			Lua.LuaManager.Push(L, v);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnRebuildCharacterData(IntPtr L)
		{
			Character o = (Character)Lua.LuaManager.GetNetObject(L, 1);
			Action<Character> v;
			// Index 2 must hold the delegate that the matching add_ callback returned. A plain Lua
			// function here would not be an Action<Character>.
			v = (Action<Character>)Lua.LuaManager.GetNetObject(L, 2);
			// In C#, removing a delegate that is not in the event's invocation list leaves the
			// list unchanged, so removing twice does nothing.
			o.OnRebuildCharacterData -= v;
			// Nothing is pushed, so the call returns no values to Lua.
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnSkillInvisibleChanged(IntPtr L)
		{
			Character o = (Character)Lua.LuaManager.GetNetObject(L, 1);
			Action<Character> v;
			v = (Action<Character>)Lua.LuaManager.GetNetObject(L, 2);
			o.OnSkillInvisibleChanged -= v;
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int AddEffectResistance(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two stack values are expected: the Character and one number.
			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				// The Lua number is cast to Int32, which drops any fraction. For example, 2.9
				// becomes 2.
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				obj.AddEffectResistance(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int AddMarkStatus(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				// The string at index 2 is passed through as read, with no check on its content.
				System.String arg0 = Lua.LuaManager.GetString(L, 2);
				obj.AddMarkStatus(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int AddStatusEffect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				obj.AddStatusEffect(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int BeKilled(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				obj.BeKilled(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Born(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the instance is expected. Any extra value sends the call to the error branch.
			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				obj.Born();
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CanFishing(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean o = obj.CanFishing();
				// The C# bool is pushed as a Lua boolean, so Lua receives true or false rather
				// than a number.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CanReceiveEffect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// No CheckTypes test guards this form. If the object at index 2 or 3 has an
			// incompatible type, the explicit cast throws instead of reaching the error branch.
			if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillCaster caster = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 2);
                EffectData effect = (EffectData)Lua.LuaManager.GetNetObject(L, 3);
                bool o = obj.CanReceiveEffect(caster, effect);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CastSkill(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                CastSkillResult o = obj.CastSkill(arg0);
                // The CastSkillResult enum is pushed as its underlying integer, so Lua scripts
                // compare the result against numeric codes.
                LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CastSkillDirectly(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                // This has the same shape as CastSkill but calls CastSkillDirectly, and the result
                // is returned to Lua as an integer in the same way.
                CastSkillResult o = obj.CastSkillDirectly(arg0);
                LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CastSkillRequirement(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// When the second value passes the SkillData type check, the SkillData overload runs.
			// Otherwise the next branch assumes a Skill.
			if (count == 2 && Lua.LuaManager.CheckTypes(L,1,typeof(Character),typeof(SkillData)))
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                SkillData arg0 = (SkillData)Lua.LuaManager.GetNetObject(L, 2);
                System.Int32 o = obj.CastSkillRequirement(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// This is the fallback for any two-value call that failed the SkillData check. The
				// value is cast to Skill, so any other type fails at the cast.
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                Skill arg0 = (Skill)Lua.LuaManager.GetNetObject(L, 2);
                System.Int32 o = obj.CastSkillRequirement(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeAttributeAbsoluteValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.String arg0 = Lua.LuaManager.GetString(L, 2);
				// The Lua number is narrowed to float, so a value that needs double precision
				// loses digits before it reaches the Character.
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
				obj.ChangeAttributeAbsoluteValue(arg0,arg1);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeAttributeRelativeValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.String arg0 = Lua.LuaManager.GetString(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
				obj.ChangeAttributeRelativeValue(arg0,arg1);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeHealthPointValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
                // With only an amount given, the trailing flags default to true and false. The
                // resulting HPChangeInfo is pushed back to Lua.
                HPChangeInfo o = obj.ChangeHealthPointValue(arg0,true,false);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 3 && Lua.LuaManager.CheckTypes(L,1,typeof(Character),typeof(ISkillCaster),typeof(float)))
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillCaster arg0 = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
				obj.ChangeHealthPointValue(arg0,arg1,true,false);
				// Forms that take a caster push nothing, so Lua receives no HPChangeInfo from
				// them.
				return 0;
			}
			else if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 3);
                // The third flag is filled with false, and the HPChangeInfo result is pushed.
                HPChangeInfo o = obj.ChangeHealthPointValue(arg0,arg1,false);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 4 && Lua.LuaManager.CheckTypes(L,1,typeof(Character),typeof(ISkillCaster),typeof(float),typeof(bool)))
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillCaster arg0 = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 4);
				obj.ChangeHealthPointValue(arg0,arg1,arg2,false);
				return 0;
			}
			else if (count == 4)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 3);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 4);
                HPChangeInfo o = obj.ChangeHealthPointValue(arg0,arg1,arg2);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 5)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                ISkillCaster arg0 = (ISkillCaster)Lua.LuaManager.GetNetObject(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 4);
				System.Boolean arg3 = Lua.LuaManager.GetBoolean(L, 5);
				obj.ChangeHealthPointValue(arg0,arg1,arg2,arg3);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeMagicPointValue(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				// Missing flags are filled in the same way as in ChangeHealthPointValue: true for
				// the first and false for the second. No result is pushed in any form.
				obj.ChangeMagicPointValue(arg0,true,false);
				return 0;
			}
			else if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 3);
				obj.ChangeMagicPointValue(arg0,arg1,false);
				return 0;
			}
			else if (count == 4)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 3);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 4);
				obj.ChangeMagicPointValue(arg0,arg1,arg2);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeMainTarget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                // The second value is cast to ISkillAIActor with no type check, so an incompatible
                // object fails at the cast.
                ISkillAIActor arg0 = (ISkillAIActor)Lua.LuaManager.GetNetObject(L, 2);
				obj.ChangeMainTarget(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeModelScale(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				obj.ChangeModelScale(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ChangeMoveSpeed(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				obj.ChangeMoveSpeed(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ClearSkillProcessor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The call takes only the instance and returns nothing to Lua.
			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				obj.ClearSkillProcessor();
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CollectGfxWebNodes(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Four values are needed: the instance, a WebNodePreloader, an integer, and a boolean.
			// They are read in that order.
			if (count == 4)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                WebNodePreloader arg0 = (WebNodePreloader)Lua.LuaManager.GetNetObject(L, 2);
				System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 4);
				obj.CollectGfxWebNodes(arg0,arg1,arg2);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CollectModelWebNodes(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                WebNodePreloader arg0 = (WebNodePreloader)Lua.LuaManager.GetNetObject(L, 2);
				obj.CollectModelWebNodes(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CreatePassiveSkill(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                // The number is first truncated to int and then cast to PassiveCreateSource. C#
                // accepts any integer in that cast, even one that names no enum member.
                PassiveCreateSource arg1 = (PassiveCreateSource)(int)Lua.LuaManager.GetNumber(L, 3);
				obj.CreatePassiveSkill(arg0,arg1);
				return 0;
			}
			else if (count == 4 && Lua.LuaManager.CheckTypes(L,1,typeof(Character),typeof(int),typeof(float),typeof(int)))
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
                PassiveCreateSource arg2 = (PassiveCreateSource)(int)Lua.LuaManager.GetNumber(L, 4);
				obj.CreatePassiveSkill(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 4)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                PassiveCreateSource arg1 = (PassiveCreateSource)(int)Lua.LuaManager.GetNumber(L, 3);
				System.Int32 arg2 = (System.Int32)Lua.LuaManager.GetNumber(L, 4);
				obj.CreatePassiveSkill(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 5)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				System.Single arg1 = (float)Lua.LuaManager.GetNumber(L, 3);
                PassiveCreateSource arg2 = (PassiveCreateSource)(int)Lua.LuaManager.GetNumber(L, 4);
				System.Int32 arg3 = (System.Int32)Lua.LuaManager.GetNumber(L, 5);
				obj.CreatePassiveSkill(arg0,arg1,arg2,arg3);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CreateSkill(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                // The Skill returned by CreateSkill is pushed to Lua as an object, so Lua can keep
                // it and pass it back, for example to CastSkillRequirement.
                Skill o = obj.CreateSkill(arg0);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 3)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				// With three values, both numbers are truncated to Int32 and passed to the
				// two-integer overload.
				System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
				System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
                Skill o = obj.CreateSkill(arg0,arg1);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CurrentTransCoolTime(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single o = obj.CurrentTransCoolTime();
				// The float result is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CurrentTransTime(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single o = obj.CurrentTransTime();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int CurrentTransTotalTime(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				System.Single o = obj.CurrentTransTotalTime();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Damage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
                // The second value is cast to DamageInfo without a type check, and the call pushes
                // no result.
                DamageInfo arg0 = (DamageInfo)Lua.LuaManager.GetNetObject(L, 2);
				obj.Damage(arg0);
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int DebugDraw(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				// DebugDraw is exposed like any other instance method, taking only the instance.
				obj.DebugDraw();
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Destroy(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Character obj = (Character)Lua.LuaManager.GetNetObject(L, 1);
				// Only the instance is expected. After this call, Lua may still hold a reference
				// to the object, and that reference is not cleared here.
				obj.Destroy();
				return 0;
			}
			else
			{
                LuaDLL.luaL_error(L, S_LuaStackOverflow + count);
				return 0;
			}
		}
	}
}
