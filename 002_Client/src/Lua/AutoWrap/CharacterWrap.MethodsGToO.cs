/*
 * Exposes a set of Character instance methods to Lua scripts as raw Lua C functions, one static
 * callback per method. Each callback reads the Lua stack depth, treats index 1 as the Character
 * receiver and the following indices as arguments, calls the matching Character method, and pushes
 * at most one result back. Argument counts pick between overloads, and any other count raises a
 * Lua error naming the accepted range. The callbacks keep no state of their own; everything moves
 * through the Lua stack passed in as L, so no call order between them is required.
 */
using System;
using System.Text;
using Client;
using Client.Character;
using LuaInterface;
using Lua;
using Unique;
using Unique.Skill;
using UnityEngine;


namespace Lua.AutoWrap
{
	public partial class CharacterWrap
	{
		/// <summary>
		/// The attribute lets this static method be handed to native Lua as a LuaCSFunction
		/// callback under ahead-of-time compilation. The int it returns is the number of values
		/// left on the Lua stack as results, following the Lua C function convention.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSkillParticipantRadius(IntPtr L)
		{
			// lua_gettop gives the number of values on the stack. For a colon call such as
			// obj:GetSkillParticipantRadius() that count includes the receiver, so 1 here means no
			// extra arguments.
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				// Index 1 is turned back into the managed object, and the explicit cast requires
				// it to be a Character. Every wrapper below reads its receiver the same way.
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// The radius is read from the receiver on every call; the wrapper caches nothing.
				float returnValue = _self.GetSkillParticipantRadius();
				// The float is pushed as a Lua number, which is exactly one value and matches the
				// return 1 below.
				LuaDLL.lua_pushnumber(L,returnValue); 
				return 1;
			}
			else
			{
			   // The message reports the total stack count including the receiver, so a call with
			   // one extra argument reads "Expected 1-1 but got 2".
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			// Reached only if the error call comes back. It gives every path a return value and
			// reports no results.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSkillParticipantRotation(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				UnityEngine.Quaternion returnValue = _self.GetSkillParticipantRotation();
				// Quaternion is a struct with no matching Lua primitive, so it goes through the
				// general LuaManager.Push instead of lua_pushnumber or lua_pushboolean.
				LuaManager.Push(L,returnValue); 
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSkillParticipantType(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int returnValue = _self.GetSkillParticipantType();
				// The int type code becomes a plain Lua number; what each value means is decided
				// by Character, not here.
				LuaDLL.lua_pushnumber(L,returnValue); 
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSkillProcessor(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				Unique.Skill.SkillProcessor returnValue = _self.GetSkillProcessor();
				// The SkillProcessor is handed to Lua as an object through Push, so a script can
				// pass it back as the third argument of IsPassiveSkillSatisfy.
				LuaManager.Push(L,returnValue); 
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetStatusEffect(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// Lua numbers are read as floating point and the cast to int truncates toward
				// zero, so 2.9 becomes index 2 and -1.5 becomes -1.
				int _statusIndex= (int)LuaManager.GetNumber(L, 2);			
				// The answer is a bool, pushed as a Lua boolean rather than as a number.
				bool returnValue = _self.GetStatusEffect(_statusIndex);
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetTransSkillID(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// This follows the same one-value pattern as GetSkillParticipantType: the int ID
				// is pushed as a Lua number.
				int returnValue = _self.GetTransSkillID();
				LuaDLL.lua_pushnumber(L,returnValue); 
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetVariableValue(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// The second stack value is read as the variable name and passed straight to
				// Character. No check for an empty name is made here.
				string _param0= LuaManager.GetString(L, 2);			
				float returnValue = _self.GetVariableValue(_param0);
				LuaDLL.lua_pushnumber(L,returnValue); 
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int HasModel(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.HasModel();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int HideModelOnDead(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// Despite the action-like name, the wrapper treats this as a query and pushes the
				// returned bool as its single result.
				bool returnValue = _self.HideModelOnDead();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int InputFSMEvent(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// The event arrives as a wrapped managed object and is cast to FSMEvent in the
				// same way as the receiver.
				Client.Character.FSMEvent _fsmEvent=(Client.Character.FSMEvent)LuaManager.GetNetObject(L, 2);			
				bool returnValue = _self.InputFSMEvent(_fsmEvent);
				// The bool from InputFSMEvent is returned to Lua so a script can branch on it.
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int InterruptSkill(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			// Overloads are chosen by stack count alone. Two values call InterruptSkill(skillID),
			// and three add the immediately flag; argument types are never inspected.
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int _skillID= (int)LuaManager.GetNumber(L, 2);			
				Client.Character.CastSkillResult returnValue = _self.InterruptSkill(_skillID);
				// CastSkillResult is pushed as its underlying integer value, so Lua code compares
				// the result against numbers, not enum names.
				LuaDLL.lua_pushnumber(L,(int)returnValue);
				return 1;
			}
			else if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int _skillID= (int)LuaManager.GetNumber(L, 2);			
				// GetBoolean reads the third value. The two-value branch above leaves this choice
				// to the one-parameter overload.
				bool _immediately= LuaManager.GetBoolean(L, 3);			
				Client.Character.CastSkillResult returnValue = _self.InterruptSkill(_skillID, _immediately);
				LuaDLL.lua_pushnumber(L,(int)returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsActive(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// From here on, each Is... wrapper with a single stack value follows this shape:
				// no arguments are forwarded and one boolean result is pushed.
				bool returnValue = _self.IsActive();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsAttacking(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsAttacking();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsBorn(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsBorn();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsCastingSkill(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsCastingSkill();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsChargingSkill(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsChargingSkill();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsDead(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsDead();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsDisapper(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsDisapper();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsFishing(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsFishing();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsForceAction(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsForceAction();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsHostPlayer(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsHostPlayer();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsManuallyMoving(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsManuallyMoving();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsModelReady(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsModelReady();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsMoving(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsMoving();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsPassiveSkillSatisfy(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			// Two values check the passive skill by ID alone. Three values add a SkillProcessor,
			// for example one returned by GetSkillProcessor, and forward it to the two-parameter
			// overload.
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int _skillID= (int)LuaManager.GetNumber(L, 2);			
				bool returnValue = _self.IsPassiveSkillSatisfy(_skillID);
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int _skillID= (int)LuaManager.GetNumber(L, 2);			
				// The third value must wrap a SkillProcessor and is cast the same way as the
				// receiver.
				Unique.Skill.SkillProcessor _skillProcessor=(Unique.Skill.SkillProcessor)LuaManager.GetNetObject(L, 3);			
				bool returnValue = _self.IsPassiveSkillSatisfy(_skillID, _skillProcessor);
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsPlayer(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsPlayer();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsPlayingAction(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			// Both the state name and the checkTime flag are required. There is no shorter form,
			// so obj:IsPlayingAction(name) reaches the error branch with a count of 2.
			if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				string _stateName= LuaManager.GetString(L, 2);			
				bool _checkTime= LuaManager.GetBoolean(L, 3);			
				// The state name and flag are forwarded unchanged, and the bool result is pushed
				// as the only return value.
				bool returnValue = _self.IsPlayingAction(_stateName, _checkTime);
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 3-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsRevive(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsRevive();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsRooted(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsRooted();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsStand(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsStand();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsTransCooling(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsTransCooling();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsTransformating(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsTransformating();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsWaitForEncounter(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 1)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				bool returnValue = _self.IsWaitForEncounter();
				LuaDLL.lua_pushboolean(L,returnValue);
				return 1;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 1-1 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadChildModel(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			// LoadChildModel takes a numeric type and a wrapped ChildModelInfo. The number is
			// truncated to int as in GetStatusEffect.
			if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				int _type= (int)LuaManager.GetNumber(L, 2);			
				// The info object is cast from the third stack slot in the same way as the
				// receiver.
				Unique.ChildModelInfo _info=(Unique.ChildModelInfo)LuaManager.GetNetObject(L, 3);			
				_self.LoadChildModel(_type, _info);
				// The method returns nothing, so no value is pushed and the callback reports zero
				// results; in Lua the call yields no values.
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 3-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadGFXAction(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				string _actionPath= LuaManager.GetString(L, 2);			
				bool _playAction= LuaManager.GetBoolean(L, 3);			
				// The path string and the play flag are forwarded unchanged. This wrapper neither
				// loads nor validates the path itself.
				_self.LoadGFXAction(_actionPath, _playAction);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 3-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadModel(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				string _path= LuaManager.GetString(L, 2);			
				// The model path is forwarded exactly as read from the stack, and no loading
				// result is reported back to Lua.
				_self.LoadModel(_path);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadWeapon(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 3)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// Right-hand info comes from index 2 and left-hand info from index 3, matching
				// LoadWeapon's parameter order. Swapping them in a script swaps the hands.
				Unique.ChildModelInfo _rightHandInfo=(Unique.ChildModelInfo)LuaManager.GetNetObject(L, 2);			
				Unique.ChildModelInfo _leftHandInfo=(Unique.ChildModelInfo)LuaManager.GetNetObject(L, 3);			
				_self.LoadWeapon(_rightHandInfo, _leftHandInfo);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 3-3 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnHealthPointChanged(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// The cast to float narrows the Lua number if it is held at higher precision, so a
				// delta like 0.1 becomes the nearest float value.
				float _delta= (float)LuaManager.GetNumber(L, 2);			
				_self.OnHealthPointChanged(_delta);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnMagicPointChanged(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// This has the same shape as OnHealthPointChanged: one float delta goes in and no
				// results come out.
				float _delta= (float)LuaManager.GetNumber(L, 2);			
				_self.OnMagicPointChanged(_delta);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnPassiveSkillCast(IntPtr L)
		{
			int countOfParam= LuaDLL.lua_gettop(L);
			
			if (countOfParam == 2)
			{
		
				Character _self=(Character)LuaManager.GetNetObject(L, 1);
				// The skill must be a wrapped PassiveSkill object. Nothing is pushed back, so any
				// effect of this notification happens inside Character.
				Unique.Skill.PassiveSkill _skill=(Unique.Skill.PassiveSkill)LuaManager.GetNetObject(L, 2);			
				_self.OnPassiveSkillCast(_skill);
				return 0;
			}
			else
			{
			   LuaDLL.luaL_error(L, "Expected 2-2 but got " + countOfParam);
			}
		
			return 0;
		}

 	}
}
