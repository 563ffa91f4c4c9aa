/*
 * Exposes the static members of Client.BattleFSM.BattleFSMUtility to Lua scripts. Register binds
 * each Lua-visible name to a callback in this class, adds a getter and setter pair for two static
 * fields, and hands both arrays to LuaManager.RegisterLib under the utility's full name. Register
 * has to run against a Lua state before any script calls these names. Every call from Lua lands in
 * one callback, which reads how many arguments are on the stack and raises a Lua error for counts
 * it does not handle. Otherwise it converts each stack slot to the C# parameter type, invokes the
 * static method and pushes any result back. The class keeps no state of its own; every value read
 * or written lives in BattleFSMUtility.
 */
namespace Lua.AutoWrap
{

using System;
using System.Collections.Generic;
using LuaInterface;
using Lua;
using UnityEngine;
using Unique;
using Unique.Web;
using Client.Animation;
using Action = System.Action;

/// <summary>
/// Holds only static callbacks and a registration routine. Nothing in it reads instance data, so
/// Lua reaches BattleFSMUtility without any object of this class existing.
/// </summary>
public class BattleFSMUtilityWrap
{
    /// <summary>
    /// Register works only with static method groups, so constructing this wrapper does nothing for
    /// the binding.
    /// </summary>
    public BattleFSMUtilityWrap()
    {
    }
	/// <summary>
	/// Must receive the same Lua state that scripts will run in. The two arrays built here are
	/// consumed by the single RegisterLib call at the end. A callback that exists below but has no
	/// entry in either array cannot be reached from Lua.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
        // Each entry pairs the name Lua scripts will use with the callback that serves it. The
        // strings match the C# method names, but they are separate literals: renaming a
        // BattleFSMUtility member does not change the Lua name unless this string changes too, and
        // changing a string breaks every script that still uses the old name.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("_ClearPowerSuppress", _ClearPowerSuppress),
            new LuaMethod("_LadderRemoveOnRebuildHandler", _LadderRemoveOnRebuildHandler),
            new LuaMethod("applyFCMatchOnLuaRoleFigure", applyFCMatchOnLuaRoleFigure),
            new LuaMethod("arenaTimeScaleFinished", arenaTimeScaleFinished),
            new LuaMethod("cacheMonster", cacheMonster),
            new LuaMethod("cacheRemovedGroup", cacheRemovedGroup),
            new LuaMethod("CheckEnemyLose", CheckEnemyLose),
            new LuaMethod("CheckHostLose", CheckHostLose),
            new LuaMethod("CheckLadderReplace", CheckLadderReplace),
            new LuaMethod("clearLootCache", clearLootCache),
            new LuaMethod("ClearStageUnit", ClearStageUnit),
            new LuaMethod("damageNumberSpeedUp", damageNumberSpeedUp),
            new LuaMethod("DisableAllUnit", DisableAllUnit),
            new LuaMethod("EnableAllUnit", EnableAllUnit),
            new LuaMethod("equipPlayerFashion", equipPlayerFashion),
            new LuaMethod("finalizeBattle", finalizeBattle),
            new LuaMethod("finalizeStage", finalizeStage),
            new LuaMethod("finishedArenaBattle", finishedArenaBattle),
            new LuaMethod("finishedBattleResultAnim", finishedBattleResultAnim),
            new LuaMethod("finishedExpeditionArenaBattle", finishedExpeditionArenaBattle),
            new LuaMethod("finishedExpeditionMobaBattle", finishedExpeditionMobaBattle),
            new LuaMethod("finishedExpeditionWildfieldBattle", finishedExpeditionWildfieldBattle),
            new LuaMethod("finishedGuildRobBattle", finishedGuildRobBattle),
            new LuaMethod("finishedGuildTowerBattle", finishedGuildTowerBattle),
            new LuaMethod("finishedGuildWarBattle", finishedGuildWarBattle),
            new LuaMethod("finishedInstanceBattle", finishedInstanceBattle),
            new LuaMethod("finishedInstanceBattleResult", finishedInstanceBattleResult),
            new LuaMethod("finishedInstanceDying", finishedInstanceDying),
            new LuaMethod("finishedLadderBattle", finishedLadderBattle),
            new LuaMethod("finishedLoadArena", finishedLoadArena),
            new LuaMethod("finishedLoadArenaExpedition", finishedLoadArenaExpedition),
            new LuaMethod("finishedLoadGuildRob", finishedLoadGuildRob),
            new LuaMethod("finishedLoadGuildTower", finishedLoadGuildTower),
            new LuaMethod("finishedLoadGuildWarBattle", finishedLoadGuildWarBattle),
            new LuaMethod("finishedLoadInstance", finishedLoadInstance),
            new LuaMethod("finishedLoadLadder", finishedLoadLadder),
            new LuaMethod("finishedLoadMobaExpedition", finishedLoadMobaExpedition),
            new LuaMethod("finishedLoadWildfieldExpedition", finishedLoadWildfieldExpedition),
            new LuaMethod("finishedLoadWorldBoss", finishedLoadWorldBoss),
            new LuaMethod("finishedMapHouseTeamBattleResult", finishedMapHouseTeamBattleResult),
            new LuaMethod("finishedReviveState", finishedReviveState),
            new LuaMethod("finishedUnloadArena", finishedUnloadArena),
            new LuaMethod("finishedUnloadExpedition", finishedUnloadExpedition),
            new LuaMethod("finishedUnloadExpeditionBattle", finishedUnloadExpeditionBattle),
            new LuaMethod("finishedUnloadGuildRob", finishedUnloadGuildRob),
            new LuaMethod("finishedUnloadGuildTower", finishedUnloadGuildTower),
            new LuaMethod("finishedUnloadGuildWarBattle", finishedUnloadGuildWarBattle),
            new LuaMethod("finishedUnloadInstance", finishedUnloadInstance),
            new LuaMethod("finishedUnloadLadder", finishedUnloadLadder),
            new LuaMethod("finishedUnloadWorldBoss", finishedUnloadWorldBoss),
            new LuaMethod("finishedWorldBossBattle", finishedWorldBossBattle),
            new LuaMethod("GetClientStageType", GetClientStageType),
            new LuaMethod("getNthBirthPosition", getNthBirthPosition),
            new LuaMethod("getNthBirthRotation", getNthBirthRotation),
            new LuaMethod("getRandomBirthPosition", getRandomBirthPosition),
            new LuaMethod("getRandomBirthRotation", getRandomBirthRotation),
            new LuaMethod("hostPlayerResetPetCombineSkill", hostPlayerResetPetCombineSkill),
            new LuaMethod("hostPlayerReviveAllPets", hostPlayerReviveAllPets),
            new LuaMethod("initBattle", initBattle),
            new LuaMethod("initStage", initStage),
            new LuaMethod("IsExpeditionBattle", IsExpeditionBattle),
            new LuaMethod("IsGuildTowerBattle", IsGuildTowerBattle),
            new LuaMethod("IsInstanceBattle", IsInstanceBattle),
            new LuaMethod("IsWorldBossBattle", IsWorldBossBattle),
            new LuaMethod("killAllMonsters", killAllMonsters),
            new LuaMethod("LadderActiveTeam", LadderActiveTeam),
            new LuaMethod("LadderGetCurTeam", LadderGetCurTeam),
            new LuaMethod("LadderGetEnemyInfo", LadderGetEnemyInfo),
            new LuaMethod("LadderSetEnemyInfo", LadderSetEnemyInfo),
            new LuaMethod("LadderTriggerGate", LadderTriggerGate),
            new LuaMethod("luaInstantiatePlayer", luaInstantiatePlayer),
            new LuaMethod("luaInstantiatePlayer2", luaInstantiatePlayer2),
            new LuaMethod("onDead", onDead),
            new LuaMethod("onReviveFailed", onReviveFailed),
            new LuaMethod("preloadOtherBattlePlayers", preloadOtherBattlePlayers),
            new LuaMethod("RebuildLadderData", RebuildLadderData),
            new LuaMethod("requestEnterExpedition", requestEnterExpedition),
            new LuaMethod("requestEnterGuildTower", requestEnterGuildTower),
            new LuaMethod("requestEnterWorldBoss", requestEnterWorldBoss),
            new LuaMethod("resetBattle", resetBattle),
            new LuaMethod("resetCamera", resetCamera),
            new LuaMethod("ResetLadderPosition", ResetLadderPosition),
            new LuaMethod("ResetLadderUnitEnable", ResetLadderUnitEnable),
            new LuaMethod("respawnPlayer", respawnPlayer),
            new LuaMethod("restoreHostPlayer", restoreHostPlayer),
            new LuaMethod("sendExpeditionOverFight", sendExpeditionOverFight),
            new LuaMethod("SetArenaPowerSuppress", SetArenaPowerSuppress),
            new LuaMethod("SetBattlePowerSuppress", SetBattlePowerSuppress),
            new LuaMethod("setFogEnable", setFogEnable),
            new LuaMethod("SetFootStoneEffect", SetFootStoneEffect),
            new LuaMethod("SetGuildRobPowerSuppress", SetGuildRobPowerSuppress),
            new LuaMethod("SetGuildWarBattlePowerSuppress", SetGuildWarBattlePowerSuppress),
            new LuaMethod("SetHPVisible", SetHPVisible),
            new LuaMethod("SetInspireEffect", SetInspireEffect),
            new LuaMethod("SetLadderPowerSuppress", SetLadderPowerSuppress),
            new LuaMethod("setNpcHpBarStyle", setNpcHpBarStyle),
            new LuaMethod("setPlayerHeadboardLevel", setPlayerHeadboardLevel),
            new LuaMethod("setPlayerHpBarHideInactive", setPlayerHpBarHideInactive),
            new LuaMethod("setPlayerName", setPlayerName),
            new LuaMethod("setPlayerNameColor", setPlayerNameColor),
            new LuaMethod("setWorldBossTimeLeft", setWorldBossTimeLeft),
            new LuaMethod("setWorldBossWeakDuration", setWorldBossWeakDuration),
            new LuaMethod("showPlayerHpBar", showPlayerHpBar),
            new LuaMethod("showSkillButton", showSkillButton),
            new LuaMethod("startArenaBattle", startArenaBattle),
            new LuaMethod("startArenaCountDown", startArenaCountDown),
            new LuaMethod("startExpeditionArenaBattle", startExpeditionArenaBattle),
            new LuaMethod("startExpeditionMobaBattle", startExpeditionMobaBattle),
            new LuaMethod("startExpeditionWildfieldBattle", startExpeditionWildfieldBattle),
            new LuaMethod("startGuildRobBattle", startGuildRobBattle),
            new LuaMethod("startGuildRobCountDown", startGuildRobCountDown),
            new LuaMethod("startGuildTowerBattle", startGuildTowerBattle),
            new LuaMethod("startGuildWarBattle", startGuildWarBattle),
            new LuaMethod("startGuildWarBattleCountDown", startGuildWarBattleCountDown),
            new LuaMethod("startInstanceBattle", startInstanceBattle),
            new LuaMethod("startInstanceBattleResult", startInstanceBattleResult),
            new LuaMethod("startInstanceBattleResultAndPlayAnim", startInstanceBattleResultAndPlayAnim),
            new LuaMethod("startInstanceDying", startInstanceDying),
            new LuaMethod("startLadderBattle", startLadderBattle),
            new LuaMethod("startLadderCountDown", startLadderCountDown),
            new LuaMethod("startLoadActivity", startLoadActivity),
            new LuaMethod("startLoadArena", startLoadArena),
            new LuaMethod("startLoadArenaExpedition", startLoadArenaExpedition),
            new LuaMethod("startLoadGuildRob", startLoadGuildRob),
            new LuaMethod("startLoadGuildTower", startLoadGuildTower),
            new LuaMethod("startLoadGuildWarBattle", startLoadGuildWarBattle),
            new LuaMethod("startLoadInstance", startLoadInstance),
            new LuaMethod("startLoadLadder", startLoadLadder),
            new LuaMethod("startLoadMobaExpedition", startLoadMobaExpedition),
            new LuaMethod("startLoadWildfieldExpedition", startLoadWildfieldExpedition),
            new LuaMethod("startLoadWorldBoss", startLoadWorldBoss),
            new LuaMethod("startMapHouseTeamBattleResult", startMapHouseTeamBattleResult),
            new LuaMethod("startReviveState", startReviveState),
            new LuaMethod("startUnloadActivity", startUnloadActivity),
            new LuaMethod("startUnloadArena", startUnloadArena),
            new LuaMethod("startUnloadExpedition", startUnloadExpedition),
            new LuaMethod("startUnloadExpeditionBattle", startUnloadExpeditionBattle),
            new LuaMethod("startUnloadGuildRob", startUnloadGuildRob),
            new LuaMethod("startUnloadGuildTower", startUnloadGuildTower),
            new LuaMethod("startUnloadGuildWarBattle", startUnloadGuildWarBattle),
            new LuaMethod("startUnloadInstance", startUnloadInstance),
            new LuaMethod("startUnloadLadder", startUnloadLadder),
            new LuaMethod("startUnloadWorldBoss", startUnloadWorldBoss),
            new LuaMethod("startWorldBossBattle", startWorldBossBattle),
            new LuaMethod("stopKillingMonsters", stopKillingMonsters),
            new LuaMethod("switchHostPlayer", switchHostPlayer),
            new LuaMethod("tickInstanceBattleResult", tickInstanceBattleResult),
            new LuaMethod("tickInstanceDying", tickInstanceDying),
            new LuaMethod("TickLadderMoveHelper", TickLadderMoveHelper),
            new LuaMethod("tickReviveState", tickReviveState),
            new LuaMethod("updateWorldBossGuildRank", updateWorldBossGuildRank),
            new LuaMethod("updateWorldBossRank", updateWorldBossRank),
        };

        // Each field is served by a getter and a setter callback. Both fields are static on
        // BattleFSMUtility, so a value assigned from Lua is seen by every C# caller and by every
        // later Lua read.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("lastHelpPlayerInfo", get_lastHelpPlayerInfo, set_lastHelpPlayerInfo),
            new LuaField("awardCompleted", get_awardCompleted, set_awardCompleted),
        };

		// The library name passed here is the utility's full type name, not this wrapper's, and
		// System.Object is given as the base type. Both arrays must be complete before this call,
		// because nothing in this class registers entries later.
		LuaManager.RegisterLib(L, "Client.BattleFSM.BattleFSMUtility", typeof(Client.BattleFSM.BattleFSMUtility), regs, fields, typeof(System.Object));
	}
	
	/// <summary>
	/// The attribute lets Mono-based runtimes hand this static method to native Lua as a
	/// LuaCSFunction pointer. Every callback below carries it and keeps the same static int
	/// (IntPtr) shape, which a new binding must copy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int New(IntPtr L)
	{
		// Raises a Lua error with a message produced by the lookup call, whatever arguments were
		// passed. No BattleFSMUtility instance is ever built here.
		LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(191980));
        // The return value counts the results left for Lua. It is zero because nothing was pushed.
        return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object and reports one result. The argument count is never read, so
		// extra arguments are ignored rather than rejected, and the value returned is the Type
		// just pushed on top.
		LuaManager.Push(L, typeof(Client.BattleFSM.BattleFSMUtility));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _ClearPowerSuppress(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which at entry to a C function
		// equals the number of arguments the script passed. A call written f() gives 0 and f(nil)
		// gives 1.
		int count = LuaDLL.lua_gettop(L);
		
		// Only an exact count of zero is accepted. Passing even a trailing nil makes count 1 and
		// takes the error branch.
		if (count == 0)
		{
			// The void result leaves nothing to push, so zero results are reported.
			Client.BattleFSM.BattleFSMUtility._ClearPowerSuppress();
			return 0;
		}
		else
		{
			// The error text is the looked-up message with the actual argument count appended as
			// decimal digits. Calling with two arguments therefore ends the message in 2, which
			// tells the script author how many values actually arrived.
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192136) + count);
		}
		// C# requires a return on every path, so this line follows the error branch. If control
		// ever gets here, zero tells Lua that no results were pushed.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _LadderRemoveOnRebuildHandler(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Same zero-argument shape as _ClearPowerSuppress. Any argument at all is an error
			// rather than being ignored.
			Client.BattleFSM.BattleFSMUtility._LadderRemoveOnRebuildHandler();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192286) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int applyFCMatchOnLuaRoleFigure(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Three arguments are required, in this order: the role figure object, then two integers.
		if (count == 3)
		{
			// GetNetObject returns the C# object behind the Lua value. The explicit cast throws
			// InvalidCastException if that object is of another type, while a null reference
			// passes through the cast as null and reaches the utility method as null.
			Client.BattleFSM.LuaRoleFigure arg0 = (Client.BattleFSM.LuaRoleFigure)LuaManager.GetNetObject(L, 1);
			// The cast to Int32 drops any fraction toward zero: a Lua value of 3.7 arrives as 3
			// and -3.7 as -3. Every integer parameter in this class is read the same way.
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			// The Single result is pushed as a Lua number. The widening is exact, so 0.1f reaches
			// Lua as roughly 0.10000000149 rather than 0.1, and script equality tests against
			// decimal literals can fail.
			System.Single o = Client.BattleFSM.BattleFSMUtility.applyFCMatchOnLuaRoleFigure(arg0, arg1, arg2);
			LuaDLL.lua_pushnumber(L, o);
			// One result pushed, so the script receives exactly one return value.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192456) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int arenaTimeScaleFinished(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The single argument is read from slot 1 as a Boolean.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			// An Int32 result always fits a Lua number exactly, unlike the truncating read in the
			// other direction.
			System.Int32 o = Client.BattleFSM.BattleFSMUtility.arenaTimeScaleFinished(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192622) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int cacheMonster(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Both lists are built from slots 1 and 2 in that order. Both have the same type, so a
			// script that swaps the two tables swaps the lists and raises no error.
			List<int> arg0 = LuaManager.GetList_Int32(L, 1);
			List<int> arg1 = LuaManager.GetList_Int32(L, 2);
			Client.BattleFSM.BattleFSMUtility.cacheMonster(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192778) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int cacheRemovedGroup(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// The group number comes first and the list second. A fractional first argument is
			// truncated before the call, so 4.9 selects 4.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			List<int> arg1 = LuaManager.GetList_Int32(L, 2);
			Client.BattleFSM.BattleFSMUtility.cacheRemovedGroup(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(192914) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckEnemyLose(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// The Boolean result is pushed with lua_pushboolean, so scripts get true or false
			// rather than a number. In Lua a false result tests as false, whereas a numeric 0
			// would test as true.
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.CheckEnemyLose();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193060) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckHostLose(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Mirrors CheckEnemyLose: no arguments and one Boolean result.
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.CheckHostLose();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193200) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckLadderReplace(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Two integers, read in order. Fractional Lua numbers are truncated, so passing 1.9
			// and 2 calls the utility with 1 and 2. The Boolean answer is the single result.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.CheckLadderReplace(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193338) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int clearLootCache(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Takes no arguments and pushes nothing. An extra argument is an error, not ignored.
			Client.BattleFSM.BattleFSMUtility.clearLootCache();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193486) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearStageUnit(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Same empty shape as clearLootCache. The call is forwarded only when the stack is
			// empty.
			Client.BattleFSM.BattleFSMUtility.ClearStageUnit();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193626) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int damageNumberSpeedUp(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Takes exactly one Boolean from slot 1. Calling with no argument is an error here
			// rather than a default, unlike finalizeBattle below.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.damageNumberSpeedUp(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193766) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DisableAllUnit(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// DisableAllUnit and EnableAllUnit have identical wrappers. Neither takes an argument
			// or returns a value, so scripts get no confirmation from either call.
			Client.BattleFSM.BattleFSMUtility.DisableAllUnit();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(193916) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableAllUnit(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.EnableAllUnit();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194056) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int equipPlayerFashion(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			// The first argument must wrap a Client.Character.Player, or the cast throws. The two
			// integer lists that follow are read from slots 2 and 3 and passed in that order.
			Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
			List<int> arg1 = LuaManager.GetList_Int32(L, 2);
			List<int> arg2 = LuaManager.GetList_Int32(L, 3);
			Client.BattleFSM.BattleFSMUtility.equipPlayerFashion(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194194) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finalizeBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// An empty call is accepted and supplies true for the Boolean parameter, so
		// finalizeBattle() behaves like finalizeBattle(true).
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finalizeBattle(true);
			return 0;
		}
		else if (count == 1)
		{
			// With one argument the script's Boolean is forwarded as given. Two or more arguments
			// fall through to the error branch.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.finalizeBattle(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194342) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finalizeStage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Unlike finalizeBattle, there is no defaulted form here. Only a call with no
			// arguments is served.
			Client.BattleFSM.BattleFSMUtility.finalizeStage();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194482) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedArenaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// The finished* callbacks that follow, through finishedWorldBossBattle, share one
			// shape. Each accepts only an empty argument list, forwards to the static method of
			// the same name and pushes nothing back.
			Client.BattleFSM.BattleFSMUtility.finishedArenaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194620) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedBattleResultAnim(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedBattleResultAnim();
			return 0;
		}
		else
		{
			// Each callback passes its own number to the message lookup. Keep that number with its
			// callback when moving or copying code, or the error text will not match the function
			// that raised it.
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194770) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedExpeditionArenaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Forwarded only on an empty stack. The utility call returns nothing, so the script
			// gets no values back.
			Client.BattleFSM.BattleFSMUtility.finishedExpeditionArenaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(194930) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedExpeditionMobaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedExpeditionMobaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195100) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedExpeditionWildfieldBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedExpeditionWildfieldBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195268) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedGuildRobBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedGuildRobBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195446) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedGuildTowerBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedGuildTowerBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195602) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedGuildWarBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195762) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedInstanceBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// As with the other finished* wrappers, any extra argument produces the count error
			// instead of being dropped.
			Client.BattleFSM.BattleFSMUtility.finishedInstanceBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(195918) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedInstanceBattleResult(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedInstanceBattleResult();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196074) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedInstanceDying(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedInstanceDying();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196242) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLadderBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLadderBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196396) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadArena(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadArena();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196548) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadArenaExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadArenaExpedition();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196694) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadGuildRob(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadGuildRob();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(196860) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadGuildTower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadGuildTower();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197012) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadGuildWarBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197168) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadInstance(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadInstance();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197332) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadLadder(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadLadder();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197484) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadMobaExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadMobaExpedition();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197632) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadWildfieldExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedLoadWildfieldExpedition();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197796) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedLoadWorldBoss(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// The last of the zero-argument finished* group with a load step; its unload
			// counterpart below has the same wrapper.
			Client.BattleFSM.BattleFSMUtility.finishedLoadWorldBoss();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(197970) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedMapHouseTeamBattleResult(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedMapHouseTeamBattleResult();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198124) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedReviveState(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Empty call only; the revive flow's start and tick callbacks further down take and
			// return values, but this one does neither.
			Client.BattleFSM.BattleFSMUtility.finishedReviveState();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198300) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadArena(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadArena();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198450) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadExpedition();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198600) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadExpeditionBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadExpeditionBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198760) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadGuildRob(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadGuildRob();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(198932) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadGuildTower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadGuildTower();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199088) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadGuildWarBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199248) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadInstance(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadInstance();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199416) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadLadder(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadLadder();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199572) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedUnloadWorldBoss(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedUnloadWorldBoss();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199724) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int finishedWorldBossBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.finishedWorldBossBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(199882) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClientStageType(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The stage number is truncated to Int32, and the Int32 result is returned as a Lua
			// number.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 o = Client.BattleFSM.BattleFSMUtility.GetClientStageType(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200040) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getNthBirthPosition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// A Vector3 is a struct, so it goes back through LuaManager.Push rather than
			// lua_pushnumber. The script receives one value holding all three components, not
			// three separate numbers.
			UnityEngine.Vector3 o = Client.BattleFSM.BattleFSMUtility.getNthBirthPosition(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200188) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getNthBirthRotation(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// Same pattern as getNthBirthPosition, but the result is a Quaternion pushed as one
			// value.
			UnityEngine.Quaternion o = Client.BattleFSM.BattleFSMUtility.getNthBirthRotation(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200338) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getRandomBirthPosition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// Shares its argument and result types with getNthBirthPosition: one integer in, one
			// Vector3 value out.
			UnityEngine.Vector3 o = Client.BattleFSM.BattleFSMUtility.getRandomBirthPosition(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200488) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getRandomBirthRotation(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// Mirrors getNthBirthRotation's types: one integer in, one Quaternion value out.
			UnityEngine.Quaternion o = Client.BattleFSM.BattleFSMUtility.getRandomBirthRotation(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200644) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int hostPlayerResetPetCombineSkill(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// No arguments and no result. Like the other host-player helpers, it works only on
			// state held inside the utility.
			Client.BattleFSM.BattleFSMUtility.hostPlayerResetPetCombineSkill();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200800) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int hostPlayerReviveAllPets(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.hostPlayerReviveAllPets();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(200972) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int initBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// initBattle and initStage take no arguments. Extra arguments raise an error instead
			// of being dropped.
			Client.BattleFSM.BattleFSMUtility.initBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201130) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int initStage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.initStage();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201262) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsExpeditionBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The four Is*Battle callbacks each read one integer and push one Boolean. A value
			// such as 12.5 is tested as 12.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.IsExpeditionBattle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201392) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsGuildTowerBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.IsGuildTowerBattle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201540) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsInstanceBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.IsInstanceBattle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201688) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsWorldBossBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.IsWorldBossBattle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201832) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int killAllMonsters(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// No arguments and no result; killAllMonsters and stopKillingMonsters below share this
			// empty shape.
			Client.BattleFSM.BattleFSMUtility.killAllMonsters();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(201978) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LadderActiveTeam(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Argument order is integer then Boolean. The Boolean result is pushed back as the
			// single return value.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.LadderActiveTeam(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202120) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LadderGetCurTeam(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Boolean in, integer out: the reverse of LadderActiveTeam's argument and result
			// types.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			System.Int32 o = Client.BattleFSM.BattleFSMUtility.LadderGetCurTeam(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202264) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LadderGetEnemyInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// The PlayerInfo reference returned by the utility is handed to LuaManager.Push,
			// giving the script one value that refers to the C# object.
			Client.PlayerInfo o = Client.BattleFSM.BattleFSMUtility.LadderGetEnemyInfo();
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202408) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LadderSetEnemyInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Pairs with LadderGetEnemyInfo. The object passed must wrap a Client.PlayerInfo, or
			// the cast throws.
			Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.LadderSetEnemyInfo(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202556) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LadderTriggerGate(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Two Booleans read from slots 1 and 2. Both have the same type, so reversed arguments
			// are not detected here.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			Client.BattleFSM.BattleFSMUtility.LadderTriggerGate(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202704) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int luaInstantiatePlayer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// All ten arguments must be present. There is no shorter form, so a script that omits the
		// trailing Booleans gets the argument-count error.
		if (count == 10)
		{
			// Slots map one to one onto parameters: 1 role figure, 2 integer, 3 Vector3, 4
			// Quaternion, 5 and 6 Booleans, 7 match type, 8 integer, 9 and 10 Booleans.
			Client.BattleFSM.LuaRoleFigure arg0 = (Client.BattleFSM.LuaRoleFigure)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 3);
			UnityEngine.Quaternion arg3 = LuaManager.GetQuaternion(L, 4);
			System.Boolean arg4 = LuaManager.GetBoolean(L, 5);
			System.Boolean arg5 = LuaManager.GetBoolean(L, 6);
			// The match type arrives as a number, passes through an int cast and then an enum
			// cast. The enum cast does no range check, so any integer reaches the utility,
			// including one with no named FCMatchType member.
			Client.StageUnits.FCMatchType arg6 = (Client.StageUnits.FCMatchType)(int)LuaManager.GetNumber(L, 7);
			System.Int32 arg7 = (System.Int32)LuaManager.GetNumber(L, 8);
			System.Boolean arg8 = LuaManager.GetBoolean(L, 9);
			System.Boolean arg9 = LuaManager.GetBoolean(L, 10);
			System.Int32 o = Client.BattleFSM.BattleFSMUtility.luaInstantiatePlayer(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(202850) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int luaInstantiatePlayer2(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// A five-argument variant. Slot 1 holds a LuaRoleShowInfo instead of a LuaRoleFigure,
		// followed by the same integer, position, rotation and a single Boolean.
		if (count == 5)
		{
			Client.BattleFSM.LuaRoleShowInfo arg0 = (Client.BattleFSM.LuaRoleShowInfo)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 3);
			UnityEngine.Quaternion arg3 = LuaManager.GetQuaternion(L, 4);
			System.Boolean arg4 = LuaManager.GetBoolean(L, 5);
			System.Int32 o = Client.BattleFSM.BattleFSMUtility.luaInstantiatePlayer2(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203002) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onDead(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Empty call only, no result; onReviveFailed below has the same wrapper.
			Client.BattleFSM.BattleFSMUtility.onDead();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203156) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onReviveFailed(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.onReviveFailed();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203280) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int preloadOtherBattlePlayers(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Expects the preloader object as its only argument. The cast throws
			// InvalidCastException if a different C# object is passed.
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.preloadOtherBattlePlayers(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203420) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RebuildLadderData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The single argument must wrap a CharacterData. Nothing is returned.
			Client.Character.CharacterData arg0 = (Client.Character.CharacterData)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.RebuildLadderData(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203582) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int requestEnterExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// One integer, truncated if fractional. requestEnterGuildTower below has the same
			// wrapper.
			Client.BattleFSM.BattleFSMUtility.requestEnterExpedition(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203728) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int requestEnterGuildTower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.requestEnterGuildTower(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(203884) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int requestEnterWorldBoss(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Two integers, read in order from slots 1 and 2, unlike the single-integer request
			// callbacks above.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.requestEnterWorldBoss(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204040) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int resetBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// resetBattle and resetCamera take nothing and push nothing.
			Client.BattleFSM.BattleFSMUtility.resetBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204194) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int resetCamera(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.resetCamera();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204328) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetLadderPosition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One integer in, nothing returned. ResetLadderUnitEnable below takes no argument at
			// all.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.ResetLadderPosition(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204462) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetLadderUnitEnable(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.ResetLadderUnitEnable();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204612) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int respawnPlayer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			// Slot 1 is an integer, slot 2 a Vector3 and slot 3 a Quaternion, each read with its
			// own LuaManager getter. The Boolean result is pushed back.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 2);
			UnityEngine.Quaternion arg2 = LuaManager.GetQuaternion(L, 3);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.respawnPlayer(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204766) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int restoreHostPlayer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.restoreHostPlayer();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(204904) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int sendExpeditionOverFight(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 4)
		{
			// Four arguments of mixed types: an integer, an ExpeditionMemberAttrContainer object,
			// then two integers. Only slot 2 goes through GetNetObject and a cast, so only that
			// slot can throw InvalidCastException.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.ExpeditionMemberAttrContainer arg1 = (Client.BattleFSM.ExpeditionMemberAttrContainer)LuaManager.GetNetObject(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			System.Int32 arg3 = (System.Int32)LuaManager.GetNumber(L, 4);
			Client.BattleFSM.BattleFSMUtility.sendExpeditionOverFight(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205050) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetArenaPowerSuppress(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The Arena and Ladder forms take an integer, while SetBattlePowerSuppress below takes
			// a Single. A fractional value is kept there but truncated here: 1.5 becomes 1.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.SetArenaPowerSuppress(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205208) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBattlePowerSuppress(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The value is narrowed to Single, keeping about seven significant digits, so
			// 1.23456789 arrives as about 1.2345679.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.SetBattlePowerSuppress(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205362) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setFogEnable(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One Boolean only; an empty call is an error, not a default.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.setFogEnable(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205518) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFootStoneEffect(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// A Player object and a Single, in that order. SetInspireEffect below has the same
			// signature and wrapper.
			Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
			System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.SetFootStoneEffect(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205654) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGuildRobPowerSuppress(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// With one argument the Single parameter is filled with 1f, so SetGuildRobPowerSuppress(5)
		// from Lua equals SetGuildRobPowerSuppress(5, 1.0).
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.SetGuildRobPowerSuppress(arg0, 1f);
			return 0;
		}
		else if (count == 2)
		{
			// With two arguments the second is narrowed to Single and passed through. Three or
			// more arguments reach the error branch.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.SetGuildRobPowerSuppress(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205802) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGuildWarBattlePowerSuppress(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Same default as the guild rob form: a missing second argument becomes 1f.
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.SetGuildWarBattlePowerSuppress(arg0, 1f);
			return 0;
		}
		else if (count == 2)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.SetGuildWarBattlePowerSuppress(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(205962) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHPVisible(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			// One Boolean in, nothing out.
			Client.BattleFSM.BattleFSMUtility.SetHPVisible(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206134) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInspireEffect(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
			System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.SetInspireEffect(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206270) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLadderPowerSuppress(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.SetLadderPowerSuppress(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206414) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setNpcHpBarStyle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Exactly five arguments: three integers, a Boolean and a Single, read from slots 1 to 5.
		// A Boolean result is pushed back.
		if (count == 5)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			System.Boolean arg3 = LuaManager.GetBoolean(L, 4);
			System.Single arg4 = (float)LuaManager.GetNumber(L, 5);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.setNpcHpBarStyle(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206570) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setPlayerHeadboardLevel(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Two integers, both truncated if fractional.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.setPlayerHeadboardLevel(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206714) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setPlayerHpBarHideInactive(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Integer in slot 1, Boolean in slot 2.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			Client.BattleFSM.BattleFSMUtility.setPlayerHpBarHideInactive(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(206872) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setPlayerName(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			// The name is read from slot 2 as a System.String, after the integer in slot 1.
			System.String arg1 = LuaManager.GetString(L, 2);
			Client.BattleFSM.BattleFSMUtility.setPlayerName(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207036) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setPlayerNameColor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 4)
		{
			// Slot 1 is an integer. Slots 2 to 4 are three Single values passed in that order,
			// each narrowed from the Lua number.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Single arg1 = (float)LuaManager.GetNumber(L, 2);
			System.Single arg2 = (float)LuaManager.GetNumber(L, 3);
			System.Single arg3 = (float)LuaManager.GetNumber(L, 4);
			Client.BattleFSM.BattleFSMUtility.setPlayerNameColor(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207174) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setWorldBossTimeLeft(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One number, narrowed to Single before the call.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.setWorldBossTimeLeft(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207322) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setWorldBossWeakDuration(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// The Single comes first and the integer second. The second is truncated, while the
			// first is only narrowed.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.setWorldBossWeakDuration(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207474) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int showPlayerHpBar(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			// Integer, Boolean, integer, read in that order from slots 1 to 3.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			Client.BattleFSM.BattleFSMUtility.showPlayerHpBar(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207634) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int showSkillButton(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One Boolean only.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.showSkillButton(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207776) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startArenaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// The startX battle and countdown callbacks that follow, through
			// startGuildWarBattleCountDown, take no arguments and push nothing.
			Client.BattleFSM.BattleFSMUtility.startArenaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(207918) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startArenaCountDown(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startArenaCountDown();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208062) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startExpeditionArenaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startExpeditionArenaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208212) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startExpeditionMobaBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startExpeditionMobaBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208376) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startExpeditionWildfieldBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startExpeditionWildfieldBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208538) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startGuildRobBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startGuildRobBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208710) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startGuildRobCountDown(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startGuildRobCountDown();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(208860) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startGuildTowerBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startGuildTowerBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209016) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startGuildWarBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209170) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startGuildWarBattleCountDown(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startGuildWarBattleCountDown();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209320) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startInstanceBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Empty call only. startInstanceBattleResult below is the one instance starter that
			// takes an integer.
			Client.BattleFSM.BattleFSMUtility.startInstanceBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209488) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startInstanceBattleResult(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One integer, truncated if fractional, and no result.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.startInstanceBattleResult(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209638) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startInstanceBattleResultAndPlayAnim(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Returns a LuaAnimControl object through LuaManager.Push, giving the script one value
			// to hold. No arguments are accepted.
			Client.Animation.LuaAnimControl o = Client.BattleFSM.BattleFSMUtility.startInstanceBattleResultAndPlayAnim();
			LuaManager.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209800) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startInstanceDying(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startInstanceDying();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(209984) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLadderBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startLadderBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210132) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLadderCountDown(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startLadderCountDown();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210278) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadActivity(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Both arguments are objects: the preloader in slot 1 and an EnterBattleParameter in
			// slot 2. Each cast throws if its slot holds an object of an incompatible type.
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			Client.GameFSM.EnterBattleParameter arg1 = (Client.GameFSM.EnterBattleParameter)LuaManager.GetNetObject(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadActivity(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210430) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadArena(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// The startLoad callbacks that take a preloader plus one integer (Arena, GuildRob,
			// GuildTower, GuildWarBattle, Ladder, WorldBoss) all read the preloader from slot 1
			// and the integer from slot 2.
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadArena(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210576) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadArenaExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			// Expedition loads take the preloader and two integers. The Moba and Wildfield forms
			// below use the same three-slot layout.
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			Client.BattleFSM.BattleFSMUtility.startLoadArenaExpedition(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210716) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadGuildRob(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadGuildRob(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(210876) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadGuildTower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadGuildTower(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211022) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadGuildWarBattle(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211172) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadInstance(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Like startLoadActivity, this takes a preloader and an EnterBattleParameter rather
			// than an integer.
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			Client.GameFSM.EnterBattleParameter arg1 = (Client.GameFSM.EnterBattleParameter)LuaManager.GetNetObject(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadInstance(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211330) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadLadder(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadLadder(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211476) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadMobaExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			Client.BattleFSM.BattleFSMUtility.startLoadMobaExpedition(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211618) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadWildfieldExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 3)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
			Client.BattleFSM.BattleFSMUtility.startLoadWildfieldExpedition(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211776) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startLoadWorldBoss(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			Unique.Web.WebNodePreloader arg0 = (Unique.Web.WebNodePreloader)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.BattleFSM.BattleFSMUtility.startLoadWorldBoss(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(211944) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startMapHouseTeamBattleResult(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			// Integer in slot 1, integer list in slot 2.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			List<int> arg1 = LuaManager.GetList_Int32(L, 2);
			Client.BattleFSM.BattleFSMUtility.startMapHouseTeamBattleResult(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212092) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startReviveState(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Takes nothing and returns a Single pushed as a Lua number.
			System.Single o = Client.BattleFSM.BattleFSMUtility.startReviveState();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212262) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadActivity(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Up to two Booleans, each defaulted when missing: no arguments sends (false, true), and
		// one argument sends (value, true). startUnloadActivity(true) therefore calls the utility
		// with (true, true).
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadActivity(false, true);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadActivity(arg0, true);
			return 0;
		}
		else if (count == 2)
		{
			// Both Booleans are supplied and passed through as given. A third argument is an
			// error.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			Client.BattleFSM.BattleFSMUtility.startUnloadActivity(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212406) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadArena(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadArena();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212556) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadExpedition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// A missing argument becomes true.
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadExpedition(true);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadExpedition(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212700) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadExpeditionBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// No defaulted form; only an empty call is served.
			Client.BattleFSM.BattleFSMUtility.startUnloadExpeditionBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(212854) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadGuildRob(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadGuildRob();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213020) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadGuildTower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Same default as startUnloadExpedition: no argument means true.
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadGuildTower(true);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadGuildTower(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213170) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadGuildWarBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadGuildWarBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213324) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadInstance(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// Three Booleans with trailing defaults of false, true and true. The script can only omit
		// arguments from the right, so startUnloadInstance(true, false) becomes (true, false,
		// true).
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startUnloadInstance(false, true, true);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadInstance(arg0, true, true);
			return 0;
		}
		else if (count == 2)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			Client.BattleFSM.BattleFSMUtility.startUnloadInstance(arg0, arg1, true);
			return 0;
		}
		else if (count == 3)
		{
			// All three are supplied. Four or more arguments raise the count error.
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			System.Boolean arg1 = LuaManager.GetBoolean(L, 2);
			System.Boolean arg2 = LuaManager.GetBoolean(L, 3);
			Client.BattleFSM.BattleFSMUtility.startUnloadInstance(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213486) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadLadder(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Here the omitted Boolean defaults to false, unlike startUnloadExpedition,
			// startUnloadGuildTower and startUnloadWorldBoss, whose defaults are true.
			Client.BattleFSM.BattleFSMUtility.startUnloadLadder(false);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadLadder(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213636) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startUnloadWorldBoss(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Defaults to true when called without an argument.
			Client.BattleFSM.BattleFSMUtility.startUnloadWorldBoss(true);
			return 0;
		}
		else if (count == 1)
		{
			System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
			Client.BattleFSM.BattleFSMUtility.startUnloadWorldBoss(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213782) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int startWorldBossBattle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			Client.BattleFSM.BattleFSMUtility.startWorldBossBattle();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(213934) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int stopKillingMonsters(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			// Empty call only, no result.
			Client.BattleFSM.BattleFSMUtility.stopKillingMonsters();
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214086) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int switchHostPlayer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// The single argument must wrap a Player. The cast throws on another type.
			Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.switchHostPlayer(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214236) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int tickInstanceBattleResult(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// One number narrowed to Single. The Boolean result is pushed back for the caller to
			// test.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.tickInstanceBattleResult(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214380) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int tickInstanceDying(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Same shape as tickInstanceBattleResult: Single in, Boolean out.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.tickInstanceDying(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214540) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TickLadderMoveHelper(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Also Single in and Boolean out.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			System.Boolean o = Client.BattleFSM.BattleFSMUtility.TickLadderMoveHelper(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214686) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int tickReviveState(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Unlike the other tick callbacks, this one reports zero results, so a script
			// assigning its result gets nil.
			System.Single arg0 = (float)LuaManager.GetNumber(L, 1);
			Client.BattleFSM.BattleFSMUtility.tickReviveState(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214838) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int updateWorldBossGuildRank(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			// Both rank updates take one WorldBossRankInfoContainer object and push nothing.
			Client.BattleFSM.WorldBossRankInfoContainer arg0 = (Client.BattleFSM.WorldBossRankInfoContainer)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.updateWorldBossGuildRank(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(214980) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int updateWorldBossRank(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			Client.BattleFSM.WorldBossRankInfoContainer arg0 = (Client.BattleFSM.WorldBossRankInfoContainer)LuaManager.GetNetObject(L, 1);
			Client.BattleFSM.BattleFSMUtility.updateWorldBossRank(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(215140) + count);
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastHelpPlayerInfo(IntPtr L)
	{
		// The getter reads the static field at call time, so Lua always sees the current value. No
		// argument count is checked.
		LuaManager.Push(L, Client.BattleFSM.BattleFSMUtility.lastHelpPlayerInfo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastHelpPlayerInfo(IntPtr L)
	{
		// The new value is read from slot 3, not slot 1, so the field-assignment call must place
		// it third. The cast throws if that slot wraps something other than a PlayerInfo.
		Client.BattleFSM.BattleFSMUtility.lastHelpPlayerInfo = (Client.PlayerInfo)LuaManager.GetNetObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_awardCompleted(IntPtr L)
	{
		// awardCompleted is pushed through the generic LuaManager.Push, not lua_pushboolean.
		LuaManager.Push(L, Client.BattleFSM.BattleFSMUtility.awardCompleted);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_awardCompleted(IntPtr L)
	{
		// Reads the Boolean from slot 3, as the other setter does, and stores it in the static
		// field that C# code shares.
		Client.BattleFSM.BattleFSMUtility.awardCompleted = LuaManager.GetBoolean(L, 3);
		return 0;
	}
}

}
