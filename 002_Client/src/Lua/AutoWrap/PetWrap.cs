/*
 * Exposes the Client.Character.Pet type to Lua scripts through native callbacks. Register gathers
 * method callbacks and property accessors into two tables and hands them to
 * LuaManager.RegisterLib, so these private static methods are reachable from Lua only after
 * Register has run. Each method callback reads the argument count with lua_gettop, picks an
 * overload by that count, takes the Pet from stack slot 1, converts the remaining slots, calls the
 * Pet and pushes at most one result, returning how many values it pushed. Property accessors fetch
 * the Pet with GetLuaObject and raise a Lua error when it is null; setters read the new value from
 * slot 3.
 */
using System;
using Client;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class PetWrap
	{
		/// <summary>
		/// Holds no state; every other member is static and works only on the Lua stack handle it
		/// is given.
		/// </summary>
		public PetWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			// Each string is the name Lua code uses to call the callback beside it; a callback
			// left out of this table cannot be reached from Lua.
			LuaMethod[] data = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("_TickRestoreHealth", _TickRestoreHealth),
				new LuaMethod("Destroy", Destroy),
				new LuaMethod("Exile", Exile),
				new LuaMethod("GetAiId", GetAiId),
				new LuaMethod("GetRelationship", GetRelationship),
				new LuaMethod("GetSkillParticipantType", GetSkillParticipantType),
				new LuaMethod("GetVariableValue", GetVariableValue),
				new LuaMethod("LoadTransformPet", LoadTransformPet),
				new LuaMethod("RebuildLadderMode", RebuildLadderMode),
				new LuaMethod("ReloadSkill", ReloadSkill),
				new LuaMethod("SetPetInfo", SetPetInfo),
				new LuaMethod("SetTransformPetId", SetTransformPetId),
				new LuaMethod("ShouldDisappear", ShouldDisappear),
				new LuaMethod("Tick", Tick),
				new LuaMethod("UnloadTransformPet", UnloadTransformPet)
			};
			// A null third argument leaves the property read-only from Lua; only IsInStage and
			// HaveARest get setters.
			LuaField[] field = new LuaField[]
			{
				new LuaField("MainElement", get_MainElement, null),
				new LuaField("MainElementValue", get_MainElementValue, null),
				new LuaField("PetId", get_PetId, null),
				new LuaField("singlePetInfo", get_singlePetInfo, null),
				new LuaField("RoleID", get_RoleID, null),
				new LuaField("IsInStage", get_IsInStage, set_IsInStage),
				new LuaField("HaveARest", get_HaveARest, set_HaveARest),
				new LuaField("transformPetStarTemplate", get_transformPetStarTemplate, null),
				new LuaField("transformPetResourceTemplate", get_transformPetResourceTemplate, null)
			};
			// Client.Character.Character is passed as the parent type together with both tables.
			LuaManager.RegisterLib(L, "Client.Character.Pet", typeof(global::Client.Character.Pet), data, field, typeof(global::Client.Character.Character));
		}

		/// <summary>
		/// The attribute marks the static method as a native callback, which ahead-of-time compiled
		/// runtimes need before native Lua can call into managed code.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// The argument count selects the constructor: no arguments gives Pet(), one numeric
			// argument gives Pet(petId), and any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				global::Client.Character.Pet obj = new global::Client.Character.Pet();
				LuaManager.Push(L, obj);
				return 1;
			}
			if (num == 1)
			{
				// The Lua number is cast to int, which truncates toward zero, so 7.9 becomes pet
				// id 7.
				int petId = (int)LuaManager.GetNumber(L, 1);
				global::Client.Character.Pet obj2 = new global::Client.Character.Pet(petId);
				LuaManager.Push(L, obj2);
				return 1;
			}
			// The count is appended with no separator, so three arguments produce a message ending
			// in "New3".
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Character.Pet.New" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type object itself rather than a Pet instance, so no arguments are read.
			LuaManager.Push(L, typeof(global::Client.Character.Pet));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int _TickRestoreHealth(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Needs exactly two slots, the Pet and the elapsed time; the Lua double is narrowed to
			// float.
			if (num == 2)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				float deltaTimeInSecond = (float)LuaManager.GetNumber(L, 2);
				pet._TickRestoreHealth(deltaTimeInSecond);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet._TickRestoreHealth" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Destroy(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Takes only the Pet and pushes nothing back, so Lua receives no return value.
			if (num == 1)
			{
				global::Client.Character.Pet obj = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				obj.Destroy();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.Destroy" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Exile(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				pet.Exile();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.Exile" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetAiId(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// With one argument the parameterless GetAiId is used; with two, the second slot is
			// cast first to int and then to PetAiEnum, so 2.0 selects the enum member whose value
			// is 2.
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				int aiId = pet.GetAiId();
				// The int result is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, aiId);
				return 1;
			}
			if (num == 2)
			{
				global::Client.Character.Pet pet2 = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				PetAiEnum petAIState = (PetAiEnum)((int)LuaManager.GetNumber(L, 2));
				int aiId2 = pet2.GetAiId(petAIState);
				LuaDLL.lua_pushnumber(L, aiId2);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.GetAiId" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetRelationship(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				global::Unique.Relationship returnValue = pet.GetRelationship();
				// The Relationship enum reaches Lua as its integer value, so scripts compare
				// numbers rather than names.
				LuaDLL.lua_pushnumber(L, (double)(int)returnValue);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.GetRelationship" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSkillParticipantType(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				int skillParticipantType = pet.GetSkillParticipantType();
				LuaDLL.lua_pushnumber(L, skillParticipantType);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.GetSkillParticipantType" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetVariableValue(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				// The variable is looked up by the string in slot 2; the float result widens to
				// double for Lua.
				string varName = LuaManager.GetString(L, 2);
				float variableValue = pet.GetVariableValue(varName);
				LuaDLL.lua_pushnumber(L, (double)variableValue);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.GetVariableValue" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadTransformPet(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				// Takes only the Pet and pushes nothing back; UnloadTransformPet below is called
				// the same way.
				pet.LoadTransformPet();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.LoadTransformPet" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int RebuildLadderMode(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				pet.RebuildLadderMode();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.RebuildLadderMode" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ReloadSkill(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				pet.ReloadSkill();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.ReloadSkill" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetPetInfo(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Needs exactly four slots: the Pet, a SinglePetInfo, a Player and a PetTeamInfo, in
			// that order.
			if (num == 4)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				// Each slot is cast directly, so a non-null object of another type makes the cast
				// throw InvalidCastException instead of raising a Lua error.
				SinglePetInfo singlePetInfo = (SinglePetInfo)LuaManager.GetNetObject(L, 2);
				global::Client.Character.Player player = (global::Client.Character.Player)LuaManager.GetNetObject(L, 3);
				PetTeamInfo petTeamInfo = (PetTeamInfo)LuaManager.GetNetObject(L, 4);
				pet.SetPetInfo(singlePetInfo, player, petTeamInfo);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.SetPetInfo" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetTransformPetId(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				// The transform pet id is truncated to int in the same way as the constructor's
				// pet id.
				int transformPetId = (int)LuaManager.GetNumber(L, 2);
				pet.SetTransformPetId(transformPetId);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.SetTransformPetId" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ShouldDisappear(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				bool flag = pet.ShouldDisappear();
				// Pushed as a Lua boolean, so scripts can branch on it directly.
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.ShouldDisappear" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Tick(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				// Tick and _TickRestoreHealth both take the elapsed time in seconds as a float
				// narrowed from the Lua double.
				float deltaTimeInSeconds = (float)LuaManager.GetNumber(L, 2);
				pet.Tick(deltaTimeInSeconds);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.Tick" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int UnloadTransformPet(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				global::Client.Character.Pet pet = (global::Client.Character.Pet)LuaManager.GetNetObject(L, 1);
				pet.UnloadTransformPet();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.Pet.UnloadTransformPet" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_MainElement(IntPtr L)
		{
			// Property getters take the Pet from slot 1 with GetLuaObject rather than
			// GetNetObject, and raise a Lua error naming the property when it is null.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElement on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// MainElement is cast to int before pushing, so Lua sees a plain number instead of an
			// enum object.
			LuaManager.Push(L, (int)pet.MainElement);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_MainElementValue(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElementValue on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// The value is handed to LuaManager.Push unchanged, which chooses how to represent it
			// in Lua.
			LuaManager.Push(L, pet.MainElementValue);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_PetId(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetId on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			LuaManager.Push(L, pet.PetId);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_singlePetInfo(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index singlePetInfo on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// Pushes the SinglePetInfo object held by the Pet, the same type that SetPetInfo takes
			// as its second argument.
			LuaManager.Push(L, pet.singlePetInfo);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_RoleID(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index RoleID on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// RoleID is read-only from Lua because its table entry has no setter.
			LuaManager.Push(L, pet.RoleID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_IsInStage(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsInStage on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			LuaManager.Push(L, pet.IsInStage);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_IsInStage(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsInStage on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// The new value comes from slot 3; slot 2 is not read here, so the accessor relies on
			// the caller putting the value third.
			pet.IsInStage = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_HaveARest(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HaveARest on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			LuaManager.Push(L, pet.HaveARest);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_HaveARest(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HaveARest on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// Same layout as set_IsInStage: the Pet is in slot 1 and the boolean in slot 3.
			pet.HaveARest = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_transformPetStarTemplate(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index transformPetStarTemplate on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// The star template object is pushed as is and is read-only from Lua.
			LuaManager.Push(L, pet.transformPetStarTemplate);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_transformPetResourceTemplate(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "attempt to index transformPetResourceTemplate on a nil value");
			}
			global::Client.Character.Pet pet = (global::Client.Character.Pet)luaObject;
			// Like transformPetStarTemplate, this is a read-only getter that pushes the object
			// held by the Pet.
			LuaManager.Push(L, pet.transformPetResourceTemplate);
			return 1;
		}
	}
}
