/*
 * Exposes the static members of Client.GameStageUtility to Lua scripts as a library named
 * "Client.GameStageUtility". Register builds two tables, 48 callable functions and 8 read-only
 * fields, and hands them to LuaManager.RegisterLib, so Register must run on a Lua state before any
 * script uses the library. Each function follows the same steps: read the argument count from the
 * Lua stack, pick the matching overload, convert the arguments to C# types, call the static
 * method, push any result, and return how many values it pushed. A call with an argument count the
 * wrapper does not handle raises a Lua error that names the method and the count it received. Enum
 * values cross the boundary as plain integers in both directions.
 */
using System;
using System.Collections.Generic;
using Client;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Stateless bridge class: every member is static and works only on the Lua state pointer
	/// passed in, so one instance of the bindings can serve any state that Register was called on.
	/// </summary>
	public class GameStageUtilityWrap
	{
		/// <summary>
		/// Pairs each Lua-visible name with its C# callback, then registers both tables in one
		/// call. A Lua name does not have to match the callback's name, but every callback named
		/// here must exist below.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The array length must equal the number of entries filled in. Adding a binding means
			// raising this size and using the next free index, or the assignment throws
			// IndexOutOfRangeException; an index left unfilled stays null inside the table passed
			// to RegisterLib.
			Lua.LuaMethod[] arr = new Lua.LuaMethod[48];
			// "new" is registered even though the type cannot be constructed from Lua, so a script
			// that tries to construct it gets a clear error message from New.
			arr[0] =  new Lua.LuaMethod("new", New);
			arr[1] =  new Lua.LuaMethod("GetClassType", GetClassType);
			arr[2] =  new Lua.LuaMethod("ApplyLightRender", ApplyLightRender);
			arr[3] =  new Lua.LuaMethod("CalcDestLevel", CalcDestLevel);
			arr[4] =  new Lua.LuaMethod("CalcExpGained", CalcExpGained);
			arr[5] =  new Lua.LuaMethod("CalcExpNeeded2LevelUpAtCurrentLevel", CalcExpNeeded2LevelUpAtCurrentLevel);
			arr[6] =  new Lua.LuaMethod("CalcLevelProgress", CalcLevelProgress);
			arr[7] =  new Lua.LuaMethod("CalNextUnlock", CalNextUnlock);
			arr[8] =  new Lua.LuaMethod("DestroyAllMonsters", DestroyAllMonsters);
			arr[9] =  new Lua.LuaMethod("GetAchievementTexts", GetAchievementTexts);
			arr[10] =  new Lua.LuaMethod("GetClientStageTemplate", GetClientStageTemplate);
			arr[11] =  new Lua.LuaMethod("GetClientStageTemplateId", GetClientStageTemplateId);
			arr[12] =  new Lua.LuaMethod("GetCompletedStatus", GetCompletedStatus);
			arr[13] =  new Lua.LuaMethod("GetEnteredSecretRoom", GetEnteredSecretRoom);
			arr[14] =  new Lua.LuaMethod("GetLastBattlePartners", GetLastBattlePartners);
			arr[15] =  new Lua.LuaMethod("GetMaxCompletedStageID", GetMaxCompletedStageID);
			arr[16] =  new Lua.LuaMethod("GetMaxUnlockButNotCompletedStageID", GetMaxUnlockButNotCompletedStageID);
			arr[17] =  new Lua.LuaMethod("GetMaxUnlockTemplate", GetMaxUnlockTemplate);
			arr[18] =  new Lua.LuaMethod("GetMonsterName", GetMonsterName);
			arr[19] =  new Lua.LuaMethod("GetMonsterPetExtendCareer", GetMonsterPetExtendCareer);
			arr[20] =  new Lua.LuaMethod("GetRareMonsterInfo", GetRareMonsterInfo);
			arr[21] =  new Lua.LuaMethod("GetStarAchievements", GetStarAchievements);
			arr[22] =  new Lua.LuaMethod("HasRareMonster", HasRareMonster);
			arr[23] =  new Lua.LuaMethod("IsCompleted", IsCompleted);
			arr[24] =  new Lua.LuaMethod("IsCurrentStage", IsCurrentStage);
			arr[25] =  new Lua.LuaMethod("IsFormerCurrentStage", IsFormerCurrentStage);
			arr[26] =  new Lua.LuaMethod("IsPreStagesCompleted", IsPreStagesCompleted);
			arr[27] =  new Lua.LuaMethod("IsPrevFormerCurrentStage", IsPrevFormerCurrentStage);
			arr[28] =  new Lua.LuaMethod("IsSecreRoomGroup", IsSecreRoomGroup);
			arr[29] =  new Lua.LuaMethod("IsSecreRoomGroup_Server", IsSecreRoomGroup_Server);
			arr[30] =  new Lua.LuaMethod("IsSecretRoomLoot", IsSecretRoomLoot);
			arr[31] =  new Lua.LuaMethod("IsSecretRoomLoot_Server", IsSecretRoomLoot_Server);
			arr[32] =  new Lua.LuaMethod("IsStageComplete", IsStageComplete);
			arr[33] =  new Lua.LuaMethod("KillMonstersSummonedByHostPlayer", KillMonstersSummonedByHostPlayer);
			arr[34] =  new Lua.LuaMethod("LevelsObtainedStars", LevelsObtainedStars);
			arr[35] =  new Lua.LuaMethod("LevelTimeToggle", LevelTimeToggle);
			arr[36] =  new Lua.LuaMethod("MainLevels", MainLevels);
			arr[37] =  new Lua.LuaMethod("OnOpenPauseWindow", OnOpenPauseWindow);
			arr[38] =  new Lua.LuaMethod("OnSkillEnterTraining", OnSkillEnterTraining);
			arr[39] =  new Lua.LuaMethod("RefreshAllNpcTriggerButton", RefreshAllNpcTriggerButton);
			arr[40] =  new Lua.LuaMethod("RequestCompleteCurrentStage", RequestCompleteCurrentStage);
			arr[41] =  new Lua.LuaMethod("RequestPreCompleteCurrentStage", RequestPreCompleteCurrentStage);
			arr[42] =  new Lua.LuaMethod("SectionLevelNums", SectionLevelNums);
			arr[43] =  new Lua.LuaMethod("SendFightTotalDetails", SendFightTotalDetails);
			arr[44] =  new Lua.LuaMethod("SetEnteredSecretRoom", SetEnteredSecretRoom);
			arr[45] =  new Lua.LuaMethod("SetUISequenceTextHorizontalMiddle", SetUISequenceTextHorizontalMiddle);
			arr[46] =  new Lua.LuaMethod("StartStageTimer", StartStageTimer);
			arr[47] =  new Lua.LuaMethod("UpdateResult", UpdateResult);
			// Field entries take a name, a getter and a setter. The eight here are read-only views
			// of static properties on GameStageUtility.
			Lua.LuaField[] arr2 = new Lua.LuaField[8];
			// The null setter leaves every field without a write path from Lua. Exposing a
			// writable field would need a set_ callback passed in place of null.
			arr2[0] =  new Lua.LuaField("CurrentDifficulty", get_CurrentDifficulty, null);
			arr2[1] =  new Lua.LuaField("CurrentStageID", get_CurrentStageID, null);
			arr2[2] =  new Lua.LuaField("CurrentLevel", get_CurrentLevel, null);
			arr2[3] =  new Lua.LuaField("LastDifficulty", get_LastDifficulty, null);
			arr2[4] =  new Lua.LuaField("LastStageID", get_LastStageID, null);
			arr2[5] =  new Lua.LuaField("PlayTime", get_PlayTime, null);
			arr2[6] =  new Lua.LuaField("Grade", get_Grade, null);
			arr2[7] =  new Lua.LuaField("Interrupted", get_Interrupted, null);
			// The library name, the wrapped type, both tables and typeof(object) as the final type
			// argument all go to RegisterLib. How scripts later reach these entries depends on
			// that method.
			Lua.LuaManager.RegisterLib(L, "Client.GameStageUtility", typeof(Client.GameStageUtility), arr, arr2, typeof(object));
		}

		/// <summary>
		/// In Unity's ahead-of-time builds, native code can only call back into static methods
		/// marked with this attribute, which is why every callback below carries it and is static.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// luaL_error raises a Lua error and does not return normally. The return 0 that
			// follows only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "Client.GameStageUtility has no constructor");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type of the wrapped class and reports one result, so a script can
			// pass the type object to other bindings that expect a Type.
			Lua.LuaManager.Push(L, typeof(Client.GameStageUtility));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ApplyLightRender(IntPtr L)
		{
			// lua_gettop gives the number of arguments on the stack. In every wrapper this count
			// is the only test for choosing an overload; the argument types are never checked
			// before conversion.
			int count = LuaDLL.lua_gettop(L);
			if( count == 1 )
			{
				// Lua numbers are read through GetNumber and cast to int. A pedestrian id outside
				// the int range, or a fractional value, would not come through unchanged.
				int _playerPedId = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.GameStageUtility.ApplyLightRender(_playerPedId);
				// Returning 0 tells Lua the call produced no results, which is correct for a void
				// method.
				return 0;
			}
			// Reached for any count other than 1. For example, calling ApplyLightRender() with no
			// arguments produces a message ending in "args count = 0".
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.ApplyLightRender, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalcDestLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly two arguments are needed, in the order current level then experience delta.
			// A call like CalcDestLevel(5, 120) reads 5 and 120 from stack slots 1 and 2 and
			// returns the int result as a single Lua number.
			if(count == 2)
			{
				int _curLevel = (int)Lua.LuaManager.GetNumber(L, 1);
				int _expDelta = (int)Lua.LuaManager.GetNumber(L, 2);
				int __cw_ret = Client.GameStageUtility.CalcDestLevel(_curLevel, _expDelta);
				// The int result is pushed with lua_pushnumber, so in Lua it is an ordinary number
				// value.
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.CalcDestLevel, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalcExpGained(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// The single argument is passed through as an index. Any range check is left to
				// the called method.
				int _index = (int)Lua.LuaManager.GetNumber(L, 1);
				int __cw_ret = Client.GameStageUtility.CalcExpGained(_index);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.CalcExpGained, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalcExpNeeded2LevelUpAtCurrentLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _curLevel = (int)Lua.LuaManager.GetNumber(L, 1);
				// This method returns a float rather than an int. It is still pushed as a Lua
				// number, so fractional values reach the script unchanged.
				float __cw_ret = Client.GameStageUtility.CalcExpNeeded2LevelUpAtCurrentLevel(_curLevel);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.CalcExpNeeded2LevelUpAtCurrentLevel, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalcLevelProgress(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _cur = (int)Lua.LuaManager.GetNumber(L, 1);
				int _needed = (int)Lua.LuaManager.GetNumber(L, 2);
				// Both inputs are truncated to int before the call, while the result comes back as
				// a float. For example, CalcLevelProgress(30, 120) passes 30 and 120 and pushes
				// whatever float ratio the method produces.
				float __cw_ret = Client.GameStageUtility.CalcLevelProgress(_cur, _needed);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.CalcLevelProgress, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalNextUnlock(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// With one argument, the list parameter is filled with null. Calling CalNextUnlock(d)
			// from Lua is therefore the same as calling the C# method with no level list.
			if(count == 1)
			{
				// The difficulty arrives as a number and is cast first to int, then to
				// LevelDifficulty. C# allows this cast even when the integer matches no named enum
				// member, so an unexpected number passes through unchecked.
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				Metadata.ClientStageTemplate __cw_ret = Client.GameStageUtility.CalNextUnlock(_level, null);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			if(count == 2)
			{
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				// With two arguments, the second must be a Lua value that GetList_Int32 can turn
				// into List<int>, for example a sequence of level ids. How other value types are
				// handled is up to LuaManager.
				System.Collections.Generic.List<System.Int32> _levels = Lua.LuaManager.GetList_Int32(L, 2);
				Metadata.ClientStageTemplate __cw_ret = Client.GameStageUtility.CalNextUnlock(_level, _levels);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.CalNextUnlock, args count = " + count);
			// Only one or two arguments are accepted, so a call with three arguments, or none,
			// lands here.
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DestroyAllMonsters(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Zero-argument wrappers still check the count, so passing any extra value, even nil,
			// makes the call fail instead of ignoring it.
			if(count == 0)
			{
				Client.GameStageUtility.DestroyAllMonsters();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.DestroyAllMonsters, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetAchievementTexts(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _achieveId = (int)Lua.LuaManager.GetNumber(L, 2);
				// The List<string> is pushed through LuaManager.Push rather than a raw LuaDLL
				// call. Its Lua-side form is decided by that overload of Push.
				System.Collections.Generic.List<System.String> __cw_ret = Client.GameStageUtility.GetAchievementTexts(_stageId, _achieveId);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetAchievementTexts, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClientStageTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				// Arguments are read as an id followed by a level, both as int. Whatever the
				// method returns, including a null template, is handed to Push unchanged.
				int _id = (int)Lua.LuaManager.GetNumber(L, 1);
				int _lvl = (int)Lua.LuaManager.GetNumber(L, 2);
				Metadata.ClientStageTemplate __cw_ret = Client.GameStageUtility.GetClientStageTemplate(_id, _lvl);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetClientStageTemplate, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClientStageTemplateId(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _lvl = (int)Lua.LuaManager.GetNumber(L, 2);
				// This variant returns only the template id as a number, not the template object,
				// for scripts that need just the id.
				int __cw_ret = Client.GameStageUtility.GetClientStageTemplateId(_stageId, _lvl);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetClientStageTemplateId, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCompletedStatus(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				// A CompletedStageData object is pushed as a single result. Its fields are
				// reachable from Lua only as far as that type itself is bound.
				Client.CompletedStageData __cw_ret = Client.GameStageUtility.GetCompletedStatus(_curStageId);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetCompletedStatus, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetEnteredSecretRoom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				System.Boolean __cw_ret = Client.GameStageUtility.GetEnteredSecretRoom();
				// Boolean results use lua_pushboolean, so scripts receive a real true/false value
				// rather than 0 or 1.
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetEnteredSecretRoom, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLastBattlePartners(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Pushes the partner container object. No arguments are allowed.
				Client.PlayerInfoContainer __cw_ret = Client.GameStageUtility.GetLastBattlePartners();
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetLastBattlePartners, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMaxCompletedStageID(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// Same two-overload pattern as CalNextUnlock: one argument passes null for the
				// chapter list, two arguments read it from slot 2.
				Client.Stages.LevelDifficulty curLevel = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				int __cw_ret = Client.GameStageUtility.GetMaxCompletedStageID(curLevel, null);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			if(count == 2)
			{
				Client.Stages.LevelDifficulty curLevel = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				// The list in slot 2 is passed through as the chapter filter for the stage-id
				// lookup.
				System.Collections.Generic.List<System.Int32> chapters = Lua.LuaManager.GetList_Int32(L, 2);
				int __cw_ret = Client.GameStageUtility.GetMaxCompletedStageID(curLevel, chapters);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetMaxCompletedStageID, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMaxUnlockButNotCompletedStageID(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// Unlike the neighbouring lookups, this binding has only a one-argument form, so
				// passing a list as a second argument raises the count error.
				Client.Stages.LevelDifficulty curLevel = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				int __cw_ret = Client.GameStageUtility.GetMaxUnlockButNotCompletedStageID(curLevel);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetMaxUnlockButNotCompletedStageID, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMaxUnlockTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				// One-argument form: the level list is null, exactly as in CalNextUnlock.
				Metadata.ClientStageTemplate __cw_ret = Client.GameStageUtility.GetMaxUnlockTemplate(_level, null);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			if(count == 2)
			{
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 1);
				System.Collections.Generic.List<System.Int32> _levels = Lua.LuaManager.GetList_Int32(L, 2);
				Metadata.ClientStageTemplate __cw_ret = Client.GameStageUtility.GetMaxUnlockTemplate(_level, _levels);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetMaxUnlockTemplate, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMonsterName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _key = (int)Lua.LuaManager.GetNumber(L, 1);
				string __cw_ret = Client.GameStageUtility.GetMonsterName(_key);
				// Strings are pushed with lua_pushstring. The returned string is sent to the
				// native call as is, with no empty or null substitution made here.
				LuaDLL.lua_pushstring(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetMonsterName, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMonsterPetExtendCareer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _key = (int)Lua.LuaManager.GetNumber(L, 1);
				// The key is read as int and the int result is pushed as a Lua number.
				int __cw_ret = Client.GameStageUtility.GetMonsterPetExtendCareer(_key);
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetMonsterPetExtendCareer, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetRareMonsterInfo(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				System.Int32[] __cw_ret = Client.GameStageUtility.GetRareMonsterInfo();
				// The int[] result is pushed through LuaManager.Push, unlike scalar results, which
				// use the direct LuaDLL calls.
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetRareMonsterInfo, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetStarAchievements(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _dungeonId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _starAchieveId = (int)Lua.LuaManager.GetNumber(L, 2);
				// Argument order is dungeon id then star-achievement id, and the result is an int
				// array pushed as one value.
				System.Int32[] __cw_ret = Client.GameStageUtility.GetStarAchievements(_dungeonId, _starAchieveId);
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.GetStarAchievements, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int HasRareMonster(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				// Here the enum is the second argument, after the stage id, which is the reverse
				// of the difficulty-first order used by GetMaxCompletedStageID.
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean __cw_ret = Client.GameStageUtility.HasRareMonster(_stageId, _level);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.HasRareMonster, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsCompleted(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _completedStageId = (int)Lua.LuaManager.GetNumber(L, 2);
				// Both ids are supplied by the caller: the stage being asked about, then a
				// completed stage id for comparison. The wrapper itself keeps no progress state.
				System.Boolean __cw_ret = Client.GameStageUtility.IsCompleted(_curStageId, _completedStageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsCompleted, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsCurrentStage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 2);
				// This and the next three bindings share one shape, two int stage ids in and one
				// boolean out; they differ only in the static method called.
				System.Boolean __cw_ret = Client.GameStageUtility.IsCurrentStage(_curStageId, _stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsCurrentStage, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsFormerCurrentStage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean __cw_ret = Client.GameStageUtility.IsFormerCurrentStage(_curStageId, _stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsFormerCurrentStage, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsPreStagesCompleted(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean __cw_ret = Client.GameStageUtility.IsPreStagesCompleted(_curStageId, _stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsPreStagesCompleted, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsPrevFormerCurrentStage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				int _curStageId = (int)Lua.LuaManager.GetNumber(L, 1);
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 2);
				System.Boolean __cw_ret = Client.GameStageUtility.IsPrevFormerCurrentStage(_curStageId, _stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsPrevFormerCurrentStage, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsSecreRoomGroup(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				// Two variants are bound for each secret-room check, one with the _Server suffix;
				// both take a single stage id and return a boolean.
				System.Boolean __cw_ret = Client.GameStageUtility.IsSecreRoomGroup(_stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsSecreRoomGroup, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsSecreRoomGroup_Server(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				System.Boolean __cw_ret = Client.GameStageUtility.IsSecreRoomGroup_Server(_stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsSecreRoomGroup_Server, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsSecretRoomLoot(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				int _stageId = (int)Lua.LuaManager.GetNumber(L, 1);
				System.Boolean __cw_ret = Client.GameStageUtility.IsSecretRoomLoot(_stageId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsSecretRoomLoot, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsSecretRoomLoot_Server(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// The _Server loot check is fed the number as a chapter id, while its counterpart
				// above names the same slot a stage id, so callers should pass the id the method
				// expects.
				int _chapterId = (int)Lua.LuaManager.GetNumber(L, 1);
				System.Boolean __cw_ret = Client.GameStageUtility.IsSecretRoomLoot_Server(_chapterId);
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsSecretRoomLoot_Server, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsStageComplete(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Takes no arguments and returns a boolean read from the static side.
				System.Boolean __cw_ret = Client.GameStageUtility.IsStageComplete();
				LuaDLL.lua_pushboolean(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.IsStageComplete, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int KillMonstersSummonedByHostPlayer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Fire-and-forget action: no arguments, no results.
				Client.GameStageUtility.KillMonstersSummonedByHostPlayer();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.KillMonstersSummonedByHostPlayer, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LevelsObtainedStars(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				// The list comes first and the difficulty second. A script that swaps them passes
				// the count check and then fails or misreads during conversion.
				System.Collections.Generic.List<System.Int32> _levelIds = Lua.LuaManager.GetList_Int32(L, 1);
				Client.Stages.LevelDifficulty _level = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 2);
				int __cw_ret = Client.GameStageUtility.LevelsObtainedStars(_levelIds, _level);
				// The int result is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.LevelsObtainedStars, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LevelTimeToggle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// The flag is read with GetBoolean, so the value's meaning as a bool comes from
				// LuaManager, not from Lua's truthiness rules.
				bool _bool = Lua.LuaManager.GetBoolean(L, 1);
				Client.GameStageUtility.LevelTimeToggle(_bool);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.LevelTimeToggle, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MainLevels(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				System.Collections.Generic.List<System.Int32> __cw_ret = Client.GameStageUtility.MainLevels();
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.MainLevels, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int OnOpenPauseWindow(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				bool _bool = Lua.LuaManager.GetBoolean(L, 1);
				// Same boolean-argument shape as LevelTimeToggle, with no value returned.
				Client.GameStageUtility.OnOpenPauseWindow(_bool);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.OnOpenPauseWindow, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int OnSkillEnterTraining(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				Client.GameStageUtility.OnSkillEnterTraining();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.OnSkillEnterTraining, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RefreshAllNpcTriggerButton(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				Client.GameStageUtility.RefreshAllNpcTriggerButton();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.RefreshAllNpcTriggerButton, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RequestCompleteCurrentStage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				bool _fromClient = Lua.LuaManager.GetBoolean(L, 1);
				// The single boolean is forwarded as the fromClient flag. The wrapper does not
				// supply a default, so it must always be given.
				Client.GameStageUtility.RequestCompleteCurrentStage(_fromClient);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.RequestCompleteCurrentStage, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RequestPreCompleteCurrentStage(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// The pre-complete request takes no arguments, in contrast to the full completion
				// request above, which needs a flag.
				Client.GameStageUtility.RequestPreCompleteCurrentStage();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.RequestPreCompleteCurrentStage, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SectionLevelNums(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Returns a List<int> pushed through Push, the same path MainLevels uses.
				System.Collections.Generic.List<System.Int32> __cw_ret = Client.GameStageUtility.SectionLevelNums();
				Lua.LuaManager.Push(L, __cw_ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.SectionLevelNums, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SendFightTotalDetails(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Sends with no input and pushes nothing back, so the script cannot tell from the
				// return whether sending succeeded.
				Client.GameStageUtility.SendFightTotalDetails();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.SendFightTotalDetails, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetEnteredSecretRoom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 0)
			{
				// Takes no arguments. Whatever it marks is set by the static method, not by this
				// wrapper.
				Client.GameStageUtility.SetEnteredSecretRoom();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.SetEnteredSecretRoom, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetUISequenceTextHorizontalMiddle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// The offset is cast to float rather than int, so fractional values survive the
				// conversion, for example 0.5 stays 0.5.
				float offsetMiddle = (float)Lua.LuaManager.GetNumber(L, 1);
				Client.GameStageUtility.SetUISequenceTextHorizontalMiddle(offsetMiddle);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.SetUISequenceTextHorizontalMiddle, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StartStageTimer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				bool setCountDown = Lua.LuaManager.GetBoolean(L, 1);
				// The countdown flag is required, since no one-argument default exists.
				Client.GameStageUtility.StartStageTimer(setCountDown);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.StartStageTimer, args count = " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int UpdateResult(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				bool updateOnly = Lua.LuaManager.GetBoolean(L, 1);
				// The updateOnly flag is forwarded unchanged. The wrapper does not check whether a
				// result exists first.
				Client.GameStageUtility.UpdateResult(updateOnly);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUtility.UpdateResult, args count = " + count);
			return 0;
		}

		// Property getters
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CurrentDifficulty(IntPtr L)
		{
			// Enum properties are pushed as int, mirroring how enum arguments are read above. A
			// script can therefore pass CurrentDifficulty straight back into any difficulty
			// parameter.
			Lua.LuaManager.Push(L, (int)Client.GameStageUtility.CurrentDifficulty);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CurrentStageID(IntPtr L)
		{
			// Non-enum properties are pushed as read at the moment of access, so Lua holds a
			// snapshot value that will not track later changes.
			Lua.LuaManager.Push(L, Client.GameStageUtility.CurrentStageID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CurrentLevel(IntPtr L)
		{
			Lua.LuaManager.Push(L, Client.GameStageUtility.CurrentLevel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LastDifficulty(IntPtr L)
		{
			Lua.LuaManager.Push(L, (int)Client.GameStageUtility.LastDifficulty);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LastStageID(IntPtr L)
		{
			Lua.LuaManager.Push(L, Client.GameStageUtility.LastStageID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PlayTime(IntPtr L)
		{
			// Read each time the field is accessed, so scripts get the current value rather than a
			// cached one.
			Lua.LuaManager.Push(L, Client.GameStageUtility.PlayTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Grade(IntPtr L)
		{
			Lua.LuaManager.Push(L, Client.GameStageUtility.Grade);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Interrupted(IntPtr L)
		{
			// Like every getter here, it pushes one value and returns 1. There is no matching
			// setter for a script to assign through.
			Lua.LuaManager.Push(L, Client.GameStageUtility.Interrupted);
			return 1;
		}
	}

}
