/*
 * Connects stage play in the C# client with Lua scripts. FishManager is a singleton built by its
 * static constructor. It looks up two Lua tables once, forwards fishing queries and events to
 * functions on them, and falls back to default results when a table or function is missing.
 * GameStageManager registers itself as the StageManager instance and keeps one completion record
 * per stage. It also keeps tutorial flags in a bit set that is saved through a Lua storage
 * manager. At stage end it gathers fishing, bomb, potion and battle figures and sends them to the
 * server; on an error-free reply it updates its records and fires completion events.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaInterface;

using Lua;
using Unique;
using Unique.UIEngine;
using Unique.Stages;
using Unique.Skill;
using Unique.Loot;

using Client.UI;
using Client.UI.Controller;
using Client.Loot;
using Client.Stages;
using UnityEngine.SceneManagement;
using Metadata;

namespace Client
{
    public class FishManager
    {
        /// <summary>
        /// Assigned by the static constructor, which runs on the first access to FishManager.
        /// </summary>
        public static readonly FishManager Instance;
        
        private LuaInterface.LuaTable _fishManagerTable;
        private LuaInterface.LuaTable _eventManagerTable;
        
        /// <summary>
        /// Both tables are resolved only here and never refreshed, so every method later sees the
        /// result of this single lookup, including a null table.
        /// </summary>
        private FishManager()
        {
            _fishManagerTable = LuaManager.Instance.GetLuaTable("FishManager.FishManager");
            _eventManagerTable = LuaManager.Instance.GetLuaTable("FishManager.EventManager");
        }
        
        static FishManager()
        {
            Instance = new FishManager();
        }

        public void enterOrExitFishingArea(TransformObject transformObject, bool inside)
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("doEnterOrExitFishingArea");
                if (function != null) {
                    function.CallAction(transformObject, inside);
                }
            }
        }
        
        /// <summary>
        /// Converts the loot list into nested 1-based Lua arrays before the call. For example,
        /// loots = [[(10,3)], [(7,1),(8,2)]] becomes {{ {itemId=10,itemNum=3} }, {
        /// {itemId=7,itemNum=1}, {itemId=8,itemNum=2} }}.
        /// </summary>
        public void setFishPondBattleStyle(int fishPoolID, List<LanraRel.Bean.FishPoolOnceLoot> loots)
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("set_fish_pool_battleStyle");
                if (function != null) {
                    LuaInterface.LuaState luaState = LuaManager.Instance.GetLuaState();
                    // The NewTable arguments presize the array part and the hash part: loots.Count
                    // array slots here, and two named fields for each item table below.
                    LuaInterface.LuaTable lootLuaTable = luaState.NewTable(loots.Count, 0);
                    for (int i = 0; i < loots.Count; i++) {
                        List<LanraRel.Bean.DropItemInfo> infoList = loots[i].items;
                        LuaInterface.LuaTable singleLootTable = luaState.NewTable(infoList.Count, 0);
                        for (int j = 0; j < infoList.Count; j++) {
                            LanraRel.Bean.DropItemInfo info = infoList[j];
                            LuaInterface.LuaTable infoLuaTable = luaState.NewTable(0, 2);
                            infoLuaTable["itemId"] = info.itemId;
                            infoLuaTable["itemNum"] = info.itemNum;
                            // Lua sequences start at 1, so C# index j is stored at j + 1, and
                            // likewise i + 1 below.
                            singleLootTable[j + 1] = infoLuaTable;    
                        }
                        lootLuaTable[i + 1] = singleLootTable;
                    }
                    function.CallAction(fishPoolID, lootLuaTable);
                }
            }
        }

        /// <summary>
        /// Returns -1 when the table or function is unavailable; GetInt32(0) reads the first value
        /// Lua returned.
        /// </summary>
        public int getFishPoolType()
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("getFishPoolType");
                if (function != null) {
                    return function.CallFunc().GetInt32(0);
                }
            }
            return -1;
        }
        
        /// <summary>
        /// The Lua function returns a flat list of (id, count) pairs that is split into the two
        /// output lists, which are appended to and never cleared. For example, [5,2,7,1] adds 5 and
        /// 7 to ids and 2 and 1 to usedCounts.
        /// </summary>
        public void getUsedBombs(List<int> ids,List<int> usedCounts)
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("getUsedBombs");
                List<int> outputList = new List<int>();
                function.CallFunc().TryGetList(outputList);
                int outputCount = outputList.Count;
                int outputItemCountInGroup = 2;
                // An empty or odd-length result adds nothing, so an unpaired value never shifts
                // ids out of step with counts.
                if (outputCount > 0 && (outputCount % outputItemCountInGroup == 0)) {
                    for (int i = 0; i < outputCount; i += outputItemCountInGroup) {
                        ids.Add(outputList[i]);
                        usedCounts.Add(outputList[i + 1]);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns 0 when the Lua side is unavailable.
        /// </summary>
        public int getUsedHookTimes()
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("getUseBaitCount");
                if (function != null) {
                    return function.CallFunc().GetInt32(0);
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Also returns 0 when the Lua side is unavailable, so 0 here cannot be told apart from "no
        /// bait left".
        /// </summary>
        public int getRemainHookTimes()
        {
            if (_fishManagerTable != null) {
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("get_left_bait_count");
                if (function != null) {
                    return function.CallFunc().GetInt32(0);
                }
            }
            return 0;
        }
        
        public void requestHook()
        {
            if (_eventManagerTable != null) {
                // Fetched by plain indexing, so the table itself is passed as the first argument
                // below, matching a Lua colon-style method.
                LuaInterface.LuaFunction function = _eventManagerTable["sendEvent"] as LuaInterface.LuaFunction;
                if (function != null) {
                    function.CallAction(_eventManagerTable, "START_CATCH_FISH");
                }
            }
        }
        
        /// <summary>
        /// Asks Lua for the rewards at bait count hookTime + 1 and copies the returned sequence of
        /// item tables into DropItemData. Returns null when the table, the function or the table
        /// result is missing; returns an empty array when the result has no entries.
        /// </summary>
        public DropItemData[] GetDropItemDatas(int hookTime)
        {
            if (_fishManagerTable != null) {
                List<DropItemData> ret = new List<DropItemData>();
                LuaInterface.LuaFunction function = _fishManagerTable.GetInstanceFunction("getRewardByBaitCount");
                if (function != null) {
                    int count = hookTime + 1;
                    LuaInterface.LuaTable lt = function.CallFunc(count).GetObject() as LuaInterface.LuaTable;
                    if (lt != null) {
                        var vs = lt.Values;
                        // The number of values is used as the sequence length, so the loop covers
                        // keys 1 through vcount; entries that are not tables are skipped.
                        var vcount = vs == null ? 0 : vs.Count;
                        for (int index = 1; index <= vcount; index++) {
                            LuaInterface.LuaTable dlt = lt[index] as LuaInterface.LuaTable;
                            if (dlt != null) {
                                // Lua numbers arrive boxed as double, so they are unboxed as
                                // double before narrowing to int; a missing or non-numeric field
                                // throws InvalidCastException.
                                var itemId = (int)(double)dlt["itemId"];
                                var itemNum = (int)(double)dlt["itemNum"];
                                var dropItemData = new DropItemData(itemId, itemNum);
                                ret.Add(dropItemData);
                            }
                        }
                        return ret.ToArray();
                    }
                }
            }
            return null;
        }
        
    }

    public class GameStageManager : ClientStageManager
    {
        /// <summary>
        /// Keys for the base class's named counters.
        /// </summary>
        public static class NamedCounter
        {
            public static readonly string ClockGear = "ClockGear";
            public static readonly string MonsterWaveLeft = "MonsterWaveLeft";
            public static readonly string MonsterWaveTotal = "MonsterWaveTotal";
            public static readonly string BestGrade = "BestGrade";
            public static readonly string CurrentDifficulty = "CurrentDifficulty";
            public static readonly string AIAchievement_Prefix = "AIAchievement_";

            public static readonly string ClosePauseWindow = "ClosePauseWindow";
            public static readonly string SkillWindow = "SkillWindow";
            public static readonly string IsAnyMainCityPathfinding = "IsAnyMainCityPathfinding";
            /// <summary>
            /// Keys of the main city's pathfinding counters begin with this.
            /// </summary>
            public static readonly string MainCityPathfindingKeyPrefix = "MainCityPathfinding_";
            public static readonly string PetTeamFireBuff1 = "PetTeamFireBuff1";
            public static readonly string PetTeamFireBuff2 = "PetTeamFireBuff2";
            public static readonly string ExpeditionStageIndex = "ExpeditionStageIndex";
            public static readonly string GuildTowerStageIndex = "GuildTowerStageIndex";
            /// <summary>
            /// Holds the counters that have fixed names; the prefix keys and the two main-city
            /// pathfinding keys are not in this list.
            /// </summary>
            public static readonly string[] DefaultNamedCounters = new string[]
            {
                ClockGear,
                MonsterWaveLeft,
                MonsterWaveTotal,
                BestGrade, CurrentDifficulty,
                ClosePauseWindow, SkillWindow,
                PetTeamFireBuff1, PetTeamFireBuff2,
                ExpeditionStageIndex, GuildTowerStageIndex
            };
        }

        /// <summary>
        /// Static two-word scratch buffer that is shared by every instance. ResetTutorial loads it
        /// and SaveTutorial refills it.
        /// </summary>
        private static uint[] _TutorialData = new uint[2];
        protected BigBit _tutorialStatus;
        /// <summary>
        /// Replaces every tutorial flag with the bits of the two 32-bit words given.
        /// </summary>
        public void ResetTutorial(int param1, int param2)
        {
            _TutorialData[0] = (uint)param1;
            _TutorialData[1] = (uint)param2;
            _tutorialStatus.Assign(_TutorialData);
        }
        public void SetTutorial(int tutorialID, bool status)
        {
            _tutorialStatus.SetBit(tutorialID, status);
        }

        public bool GetTutorial(int tutorialID)
        {
            return _tutorialStatus.GetBit(tutorialID);
        }

        /// <summary>
        /// Copies the bit set back into the two words and hands them to the Lua storage manager's
        /// updateStorageValues. Nothing is stored when the manager call does not return a table.
        /// </summary>
        public void SaveTutorial()
        {
            _tutorialStatus.GetBits(ref _TutorialData);
            
            var managerTable = LuaManager.Instance.GetLuaFunction("Core.Storage.StorageManager").CallFunc("storage_manager");
            var getter = managerTable.GetObject() as LuaTable;
            if (getter != null)
            {
                var setter = getter.GetInstanceFunction ("updateStorageValues");
                // The uint-to-int casts mirror those in ResetTutorial, so the bits survive the
                // round trip; for example 0x80000000 is sent as int.MinValue and comes back
                // unchanged.
                setter.CallAction((int)_TutorialData[0], (int)_TutorialData[1]);
            }
        }

        /// <summary>
        /// Registers this object as the shared StageManager before the tutorial bit set is created.
        /// </summary>
        public GameStageManager()
        {
            StageManager.Instance = this;
            _tutorialStatus = new BigBit();
        }

		public override void Init()
		{
			base.Init ();
		}

		public override void Tick(float deltaTime)
		{
			base.Tick(deltaTime);

            // Per-stage data advances after the base stage logic for the same frame.
            CurrentStageData.Tick(deltaTime);
		}

        /// <summary>
        /// Each entry is a ClientStageTemplate id. Its stage's record is given a clock-gear count
        /// of 1 at that template's difficulty, and a record is created when none exists. Ids with
        /// no template are skipped.
        /// </summary>
        private void _SyncClockGearCount(List<int> clockGears)
        {
            for (int index = 0; index < clockGears.Count; index++)
            {
                int platTemplateID = clockGears[index];
                var clientPlayTemplate = MetadataManager.Instance.GetTemplate<ClientStageTemplate>(platTemplateID);
                if (clientPlayTemplate != null)
                {
                    CompletedStageData csd = GetCompletedStatus(clientPlayTemplate.stageID);
                    if (csd != null)
                    {
                        csd.SetClockGearCount((LevelDifficulty)clientPlayTemplate.difficulty, 1);
                    }
                    else
                    {
                        csd = new CompletedStageData(clientPlayTemplate.stageID);
                        csd.SetClockGearCount((LevelDifficulty)clientPlayTemplate.difficulty, 1);
                        _completedStage.Add(csd.StageID, csd);
                    }
                }
            }
        }

        /// <summary>
        /// Completion records keyed by stage id, filled from the server by SyncCompletedList and
        /// updated locally by _UpdateCompletedStage.
        /// </summary>
        private Dictionary<int, CompletedStageData> _completedStage = new Dictionary<int, CompletedStageData>();

        /// <summary>
        /// Readonly and reused across stages; ActiveStageAchievements and InactiveStageAchievements
        /// init and clear it instead of replacing it.
        /// </summary>
        private readonly StageData _currentStageData = new StageData();

        public StageData CurrentStageData
        {
            get { return _currentStageData; }
        }
        
        /// <summary>
        /// Replaces all records with the server list and then applies clock gears. Dictionary.Add
        /// throws if two entries share a StageID. Clock gears are applied only when list is
        /// non-null.
        /// </summary>
        public void SyncCompletedList(CompletedStageData[] list, List<int> clockGears)
        {
            _completedStage.Clear();
            if (list != null)
            {
                for (int index = 0; index < list.Length; index++)
                {
                    _completedStage.Add(list[index].StageID, list[index]);
                }

                _SyncClockGearCount(clockGears);
                // Fires one StageCompletedChangedEvent per record. A non-null empty list with no
                // clock gears therefore fires no event at all.
                var iter = _completedStage.GetEnumerator();
                while (iter.MoveNext())
                {
                    int stageTemplateID = iter.Current.Key;
                    GameEventManager.Instance.FireEvent(new GameEvent.StageCompletedChangedEvent(stageTemplateID), GameEventManager.Usage.Immediate);
                }
            }
            else
            {
                // With no list, the records stay empty and a single generic change event is fired.
                GameEventManager.Instance.FireEvent(GameEvents.StageCompletedChanged, GameEventManager.Usage.Immediate);
            }
            
        }

        /// <summary>
        /// Returns LevelGradeType.Faild when no record exists for the stage.
        /// </summary>
        public LevelGradeType GetGrade(int stageID, LevelDifficulty difficulty)
        {
            CompletedStageData csd;
            if (GetCompletedStatus(stageID, out csd) && csd != null)
            {
                return csd.GetGrade(difficulty);
            }
            return LevelGradeType.Faild;
        }

        /// <summary>
        /// Checks difficulties from Hell down to Beginner and reports the first one whose grade is
        /// not Faild. For example, with only Beginner and Nightmare cleared it returns true with
        /// Nightmare. On false, difficulty is left as Beginner.
        /// </summary>
        public bool GetHighestCompletedDifficultyLevel(int stageID, out LevelDifficulty difficulty)
        {
            difficulty = LevelDifficulty.Beginner;
            
            // Reads through the registered GameStageManager.Instance rather than this object.
            CompletedStageData csd = GameStageManager.Instance.GetCompletedStatus(stageID);
            if (csd!= null)
            {
                if(csd.GetGrade(LevelDifficulty.Hell) != LevelGradeType.Faild)
                {
                    difficulty = LevelDifficulty.Hell;
                    return true;
                }
                if(csd.GetGrade(LevelDifficulty.Inferno) != LevelGradeType.Faild)
                {
                    difficulty = LevelDifficulty.Inferno;
                    return true;
                }
                if(csd.GetGrade(LevelDifficulty.Nightmare) != LevelGradeType.Faild)
                {
                    difficulty = LevelDifficulty.Nightmare;
                    return true;
                }
                if(csd.GetGrade(LevelDifficulty.Normal) != LevelGradeType.Faild)
                {
                    difficulty = LevelDifficulty.Normal;
                    return true;
                }
                
                if(csd.GetGrade(LevelDifficulty.Beginner) != LevelGradeType.Faild)
                {
                    difficulty = LevelDifficulty.Beginner;
                    return true;
                }
            }

            return false;
        }


        public CompletedStageData GetCompletedStatus(int stageID)
        {
            if(_completedStage.ContainsKey(stageID))
                return _completedStage[stageID];
            else
                return null;
        }

        public bool GetCompletedStatus(int stageID, out CompletedStageData ret)
        {
            return _completedStage.TryGetValue(stageID , out ret);
        }

        /// <summary>
        /// Seeds BestGrade with the stored grade at the current difficulty, or 0 when the stage has
        /// no record, and zeroes the clock-gear and wave counters.
        /// </summary>
        public void ResetDefaultNamedCounter()
        {
            CompletedStageData csd = GetCompletedStatus(CurrentStageID);
            if (csd != null)
            {
                ResetNamedCounter(NamedCounter.BestGrade, (int)csd.GetGrade(CurrentDifficulty));
            }
            else
            {
                ResetNamedCounter(NamedCounter.BestGrade, 0);
            }
            ResetNamedCounter(NamedCounter.ClockGear, 0);
            ResetNamedCounter(NamedCounter.CurrentDifficulty, (int)CurrentDifficulty);
            ResetNamedCounter(NamedCounter.MonsterWaveLeft, 0);
            ResetNamedCounter(NamedCounter.MonsterWaveTotal, 0);
        }

        public void ActiveStageAchievements()
        {
            _currentStageData.Init();
        }

        public void InactiveStageAchievements()
        {
            _currentStageData.Clear();
        }
        
        /// <summary>
        /// Sends the interim result with the list of picked loot. Unlike
        /// RequestCompleteCurrentStage, it does not call UpdateResult or UpdateBattleStatistics and
        /// does not adjust the grade, so the stage data and _fightDetails are sent as they
        /// currently are.
        /// </summary>
        public void RequestPreCompleteCurrentStage()
        {
            int hookTimes = FishManager.Instance.getUsedHookTimes();
            var bombIDs = new List<int>(4);
            var bombUsedCounts = new List<int>(4);
            FishManager.Instance.getUsedBombs(bombIDs, bombUsedCounts);
            var potionIDs = PotionManager.Instance.GetUsedPotionIDs();
            var potionCounts = PotionManager.Instance.GetUsedPotionCounts();
            // Potions are merged into the bomb lists only when both lists are non-empty and the
            // same length, which keeps ids and counts paired by index.
            if (potionIDs.Count > 0 && potionCounts.Count > 0 && (potionIDs.Count == potionCounts.Count)) {
                bombIDs.AddRange(potionIDs);
                bombUsedCounts.AddRange(potionCounts);
            }
            int setParam = 0;
            int intGrade = (int)_currentStageData.Grade;
            int[] lootItemIDs = GameLootUtility.GetAllPickedLoot();
            Game.Instance.NetSend.Send_PreCompleteStage(lootItemIDs,
                _currentStageData.KilledUnits, 
                _currentStageData.CompletedStarAchievements, 
                intGrade, 
                bombIDs, 
                bombUsedCounts, 
                hookTimes, 
                _currentStageData.ClockGear, 
                _currentStageData.RareMonsterNPCTemplateID, 
                setParam, 
                _currentStageData.SendPoss,
                _fightDetails);
        }
        /// <summary>
        /// Finalises the stage result, adjusts the grade for special battle types, plays the
        /// end-of-stage audio and sends the result to the server. The drop queue is cleared even
        /// when there is no current stage.
        /// </summary>
        public void RequestCompleteCurrentStage(bool interrupt)
        {
            GameLootManager.Instance.ClearDropDataQueue();
            Stage currentStage = CurrentStage;
            if (currentStage == null) {
                return;
            }
            // This call must come before Grade is read below.
            _currentStageData.UpdateResult(interrupt);
            int hookTimes = FishManager.Instance.getUsedHookTimes();
            var bombIDs = new List<int>(4);
            var bombUsedCounts = new List<int>(4);
            FishManager.Instance.getUsedBombs(bombIDs, bombUsedCounts);
            var potionIDs = PotionManager.Instance.GetUsedPotionIDs();
            var potionCounts = PotionManager.Instance.GetUsedPotionCounts();
            if (potionIDs.Count > 0 && potionCounts.Count > 0 && (potionIDs.Count == potionCounts.Count)) {
                bombIDs.AddRange(potionIDs);
                bombUsedCounts.AddRange(potionCounts);
            }
            GameBattleStatistics.Stop();
            // The statistics are stopped first, so the figures copied into _fightDetails are final
            // before they are sent.
            UpdateBattleStatistics();
            Client.UI.UIMask.SetMaskMode(Client.UI.MaskModeEnum.Common);
            int setParam = 0;
            int intGrade = (int)_currentStageData.Grade;
            int battleType = Game.Instance.CurrentBattleType;
            // Battle type 100 sends the total kill score as setParam and reduces the grade to 1 or
            // 0. For example, an uninterrupted run scoring 3200 sends setParam 3200 and grade 1.
            // Type 400 forces grade 0 only when interrupted.
            if (battleType == 100) {
                setParam = (int)Client.KillMonsterScoreManager.Instance.GetTotalKillScore();
                if (interrupt) {
                    intGrade = 0;
                } else {
                    intGrade = 1;
                }
            } else if (battleType == 400) {
                if (interrupt) {
                    intGrade = 0;
                }
            }
            // Interruption is checked first, so an interrupted stage plays the interrupted result
            // even when its grade is above 0.
            if (interrupt) {
                GameAudioUtility.OnStageWin(StageResultType.Interrupted);
            } else if (intGrade == 0) {
                GameAudioUtility.OnStageWin(StageResultType.Failed);
            } else {
                GameAudioUtility.OnStageWin(StageResultType.Succeed);
            }

            Game.Instance.NetSend.Send_CompleteStage(_currentStageData.KilledUnits, 
                _currentStageData.CompletedStarAchievements, 
                intGrade, 
                bombIDs, 
                bombUsedCounts, 
                hookTimes, 
                _currentStageData.ClockGear, 
                _currentStageData.RareMonsterNPCTemplateID, 
                setParam, 
                _currentStageData.SendPoss,
                _fightDetails);
            if (_currentStageData.ClientStageTemplate.type == (int)StageTypeEnum.RandomStage) { // is RareMonsterNPC
                GameStageUnitManager.Instance.RemoveRareMonsterInfos();
            }
        }

        /// <summary>
        /// Runs on the server's reply. The battle mask is restored and the result UI controllers
        /// are destroyed in every case. The stage record is updated and the host's fish rest times
        /// are decremented only when there was no server error.
        /// </summary>
        public void DoCompleteStage(bool serverError)
        {
            Client.UI.UIMask.SetMaskMode(Client.UI.MaskModeEnum.InBattle);
            if (!serverError) {
                _CompleteStage();
                PlayerPetsInfoManager.Instance.hostPetsInfo.MinusHostFishRestTimes();
            }
            
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIGainHintController>();
        }

        protected override void _OnNamedCounterChanged(string name, int oldCount, int newCount)
        {
            base._OnNamedCounterChanged(name, oldCount, newCount);
        }

        private void _CompleteStage()
        {
            _UpdateCompletedStage();
        }

        /// <summary>
        /// Writes the finished stage's grade, clock gears and star achievements into its record at
        /// the current difficulty, fires events, then asks the Lua storage manager to start an
        /// upload for this stage and difficulty.
        /// </summary>
        private void _UpdateCompletedStage()
        {
            if (CurrentStage == null)
                return;
            LevelGradeType grade = _currentStageData.Grade;
            int clockGearCount = _currentStageData.ClockGear;
            int stageID = CurrentStage.template.id;
            int[] achievements = _currentStageData.CompletedStarAchievements;
            bool isFirstCompleted = false;
            // A grade above Faild counts as a clear.
            bool isCompleted = grade > LevelGradeType.Faild;
            CompletedStageData csd = null;
            _completedStage.TryGetValue(stageID, out csd);
            if (csd == null)
            {
                csd = new CompletedStageData(stageID);
                _completedStage[stageID] = csd;
                // The record is created whatever the grade, so "first" here means no record
                // existed before this call. A stage first recorded with a failing grade never
                // triggers FirstCompleteStageEvent on a later clear.
                isFirstCompleted = true;
            }
            csd.SetGrade(CurrentDifficulty, grade);
            csd.SetClockGearCount(CurrentDifficulty, clockGearCount);
            if (achievements != null)
            {
                for (int index = 0; index < achievements.Length; ++index)
                {
                    csd.AddAchievement(CurrentDifficulty, achievements[index]);
                }
            }
            if (isCompleted)
            {
                if(isFirstCompleted)
                {
                    GameEventManager.Instance.FireEvent(new GameEvent.FirstCompleteStageEvent(stageID, CurrentDifficulty), GameEventManager.Usage.Immediate);
                }
            }
            // Fired on every completion, whether cleared or not.
            GameEventManager.Instance.FireEvent(new GameEvent.StageCompletedChangedEvent(stageID), GameEventManager.Usage.Immediate);

            var managerTable = LuaManager.Instance.GetLuaFunction("Core.Storage.StorageManager").CallFunc("storage_manager");
            var managerLT = managerTable.GetObject() as LuaTable;
            var managerLuaFunc = managerLT["sendEvent"] as LuaFunction;
            if (managerLuaFunc != null) {
                managerLuaFunc.CallAction(managerLT, "start_upload", stageID, CurrentDifficulty);
            }
        }

        /// <summary>
        /// Rebuilds _fightDetails from the host player's battle record. hostBasicAttrIds and
        /// hostBasicAttrValues are parallel lists of 18 entries, so each Add to one must be matched
        /// by an Add to the other in the same position.
        /// </summary>
        public void UpdateBattleStatistics()
        {
            // Clears the earlier contents first; without it a second call would append a second
            // set of attribute pairs.
            _fightDetails.reset();

            HostPlayerBattleRecord record = GameBattleStatistics.HostPlayerRecord;
            List<int> idList = _fightDetails.hostBasicAttrIds;
            List<long> valueList = _fightDetails.hostBasicAttrValues;
            idList.Add((int)UnitAttribute.MaxHp);
            valueList.Add(record.BaseHealthPoint);
            idList.Add((int)UnitAttribute.Atk);
            valueList.Add(record.BaseAttackPoint);
            idList.Add((int)UnitAttribute.Force);
            valueList.Add(record.BaseArmorPoint);
            idList.Add((int)UnitAttribute.Cri);
            valueList.Add(record.BaseCriticalHitChance);
            idList.Add((int)UnitAttribute.CriHarmRate);
            valueList.Add(record.BaseCriticalHitDamage);
            idList.Add((int)UnitAttribute.Dodge);
            valueList.Add(record.BaseBlockChance);
            idList.Add((int)UnitAttribute.DodgeHarmRate);
            valueList.Add(record.BaseBlockDamage);
            idList.Add((int)UnitAttribute.Speed);
            valueList.Add(record.BaseMoveSpeed);
            idList.Add((int)UnitAttribute.AtkSpeed);
            valueList.Add(record.BaseAttackSpeed);
            idList.Add((int)UnitAttribute.SkillCastSpeedReduceRate);
            valueList.Add(record.BaseSkillCostRate);
            idList.Add((int)UnitAttribute.SkillCdReduceRate);
            valueList.Add(record.BaseSkillCoolSpeed);
            idList.Add((int)UnitAttribute.HpRecover);
            valueList.Add(record.BaseRestoreHealth);
            idList.Add((int)UnitAttribute.SpRecover);
            valueList.Add(record.BaseRestoreMagic);
            idList.Add((int)UnitAttribute.AtkHpRate);
            valueList.Add(record.BaseAttackRestoreHealthRate);
            idList.Add((int)UnitAttribute.AtkHpInc);
            valueList.Add(record.BaseAttackRestoreHealth);
            idList.Add((int)UnitAttribute.AtkSpInc);
            valueList.Add(record.BaseAttackRestoreMagic);
            idList.Add((int)UnitAttribute.HprtOut);
            valueList.Add(record.BaseDamageBonus);
            idList.Add((int)UnitAttribute.HprtIn);
            valueList.Add(record.BaseDamageReduction);
            // Copies the peak and total figures from the battle record one field at a time into
            // the host fight bean.
            LanraRel.Bean.HostPlayerFight hostFight = _fightDetails.hostPlayerFight;
            hostFight.MaxHealthPoint = record.MaxHealthPoint;
            hostFight.MinHealthPoint = record.MinHealthPoint;
            hostFight.MaxDamageBonus = record.MaxDamageBonus;
            hostFight.MaxTotalDamageBonus = record.MaxTotalDamageBonus;
            hostFight.MaxCriticalHitChance = record.MaxCriticalHitChance;
            hostFight.MaxCriticalHitDamage = record.MaxCriticalHitDamage;
            hostFight.MaxBlockChance = record.MaxBlockChance;
            hostFight.MaxBlockDamage = record.MaxBlockDamage;
            hostFight.SkillCastCount = record.SkillCastCount;
            hostFight.PassiveSkillCastCount = record.PassiveSkillCastCount;
            hostFight.MaxAttackPoint = record.MaxAttackPoint;
            hostFight.MaxSkillRate = record.MaxSkillRate;
            hostFight.MaxSkillAdditional = record.MaxSkillAdditional;
            hostFight.MaxAttack = record.MaxAttack;
            hostFight.AttackDamageCount = record.AttackDamageCount;
            hostFight.CriticalCount = record.CriticalCount;
            hostFight.TotalAttackDamage = record.TotalAttackDamage;
            hostFight.MaxAttackDamage = record.MaxAttackDamage;
            hostFight.DamageCount = record.DamageCount;
            hostFight.BlockCount = record.BlockCount;
            hostFight.TotalDamage = record.TotalDamage;
            hostFight.MaxDamage = record.MaxDamage;
        }

        /// <summary>
        /// Yields null when the registered StageManager is not a GameStageManager.
        /// </summary>
        public static GameStageManager Instance
        {
            get
            {
                return StageManager.Instance as GameStageManager;
            }
        }

        public LanraRel.Bean.FightTotalDetails FightDetails
        {
            get { return _fightDetails; }
        }

        /// <summary>
        /// Created once and reused; UpdateBattleStatistics resets and refills it before each full
        /// completion request.
        /// </summary>
        private LanraRel.Bean.FightTotalDetails _fightDetails = LanraRel.Bean.FightTotalDetails.create();
    }
}
