/*
 * Builds and serves the client's stage catalog from metadata, and creates the stages it runs. Init
 * loads every ClientStageTemplate into a list sorted by a key that packs difficulty and stage ID.
 * It then walks prerequisite chains back from the configured last level to list the main levels
 * and count them per section. Last, it scans for challenge levels whose first prerequisite
 * resolves. Lookups by stage ID and difficulty binary-search the sorted list, so Init must run
 * before them and before both filters. The manager also forwards named-counter changes to the game
 * event system and the Lua UI controller, records the previous stage when the current one changes,
 * and advances the interacter manager on every Tick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Collections;
using Unique.Stages;
using Unique.Navigation;
using Metadata;
using Client.UI;
using Client.Stages;
using LuaInterface;

namespace Client.Stages
{
    public class ClientStageManager : StageManager
    {
        /// <summary>
        /// Only creates empty collections and sets up navigation; no template data exists until
        /// Init is called.
        /// </summary>
        public ClientStageManager()
        {
            _Init();
        }

        /// <summary>
        /// Maps a 0-based index to a single-bit flag, so index 2 gives 1 &lt;&lt; 2 = 4. A negative
        /// index or one of 4 or more falls back to Normal.
        /// </summary>
        public static LevelDifficulty IndexToLevelDifficulty(int index)
        {
            if (0 <= index && index < _s_levelDifficultyMax)
                return (LevelDifficulty)(1 << index);
            return LevelDifficulty.Normal;
        }

		/// <summary>
		/// Returns the position of the lowest set bit among bits 0 to 30, so a value of 4 (binary
		/// 100) gives 2. When several bits are set, the lowest wins; zero gives -1. For single-bit
		/// values this inverts IndexToLevelDifficulty.
		/// </summary>
		public static int LevelDifficultyToIndex(LevelDifficulty difficulty)
		{
			for (int i = 0; i < 31; i++)
			{
				int item = (1 << i);
				if (((int)difficulty & item) != 0)
				{
					return i;
				}
			}
            return -1;
		}

		public override void Tick(float deltaTime)
		{
			base.Tick (deltaTime);
            // The interacter manager is advanced after the base stage tick, on the same delta
            // time.
            InteracterManager.Instance.Tick(deltaTime);
        }

        /// <summary>
        /// Client descriptors carry their difficulty, battle level and affixes into the GameStage.
        /// Any other descriptor gets Normal difficulty, level 0 and no affixes.
        /// </summary>
        protected override Stage _CreateStage(StageDescriptor desc)
        {
            if (desc is ClientStageDescriptor) {
               return new GameStage(desc.template, (desc as ClientStageDescriptor).difficulty, (desc as ClientStageDescriptor).battleLevel, (desc as ClientStageDescriptor).affixes);
            }
            return new GameStage(desc.template, LevelDifficulty.Normal, 0, null);
        }

        public virtual void Init()
        {
            // Must come first: both filters resolve templates through the sorted list that this
            // call builds.
            _LoadMetadata();
            _FilteMainLevels();
            _FilteExternalLevels();
        }

        /// <summary>
        /// 通过难度和关卡ID获取该关卡模版
        /// </summary>
        public ClientStageTemplate GetClientStageTemplate(int stageID, LevelDifficulty difficulty)
        {
            // Builds the same packed key that the sort uses, so the binary search can compare it
            // directly.
            int tmpInt = _GetTemplateHashCode(stageID, (int)difficulty);
            // BinarySearchEx compares tmpInt with each template's key through the shared delegate;
            // a negative index means no template exists for that pair.
            int index = ExtendedBinarySearch.BinarySearchEx(_sortedClientStageTemplates, tmpInt, _lpfnGetTemplateHashCode);
            if (index < 0)
                return null;
            return _sortedClientStageTemplates[index];
        }

        /// <summary>
        /// 通过难度和关卡ID获取该关卡模版ID
        /// </summary>
        public int GetClientStageTemplateId(int stageID, LevelDifficulty difficulty)
        {
            int tmpInt = _GetTemplateHashCode(stageID, (int)difficulty);
            int index = ExtendedBinarySearch.BinarySearchEx(_sortedClientStageTemplates, tmpInt, _lpfnGetTemplateHashCode);
            // Unlike GetClientStageTemplate, a missing template is reported as id 0 rather than
            // null.
            if (index < 0)
                return 0;
            return _sortedClientStageTemplates[index].id;
        }

        public LevelDifficultyData GetLevelDifficultyTemplate()
        {
            // Gives null when there is no current client stage or when it has no client template.
            if (CurrentClientStage != null && CurrentClientStage.ClientStageTemplate != null)
            {
                return CurrentClientStage.ClientStageTemplate.difficultyData;
            }
            return null;
        }

        protected override void _OnCurrentStageChangedImpl(Stage old)
        {
            // Only the stage being left is recorded, so LastStage keeps default values until the
            // first change away from a stage.
            if (old != null)
            {
                _lastStageInfo.stageID = (old as ClientStage).StageID;
                _lastStageInfo.difficulty = (old as ClientStage).Difficulty;
                _lastStageInfo.level = (old as ClientStage).Level;
            }
        }

        protected override void _OnNamedCounterChanged(string name, int oldCount, int newCount)
        {
            base._OnNamedCounterChanged (name, oldCount, newCount);

			// Fired as Immediate, so C# subscribers such as InteractController react before the
			// Lua layer is notified.
			GameEventManager.Instance.FireEvent (new GameEvent.NamedCounterChangedEvent (name, oldCount, newCount), GameEventManager.Usage.Immediate);

			//通知LUA层 
			if (Lua.LuaManager.Instance.ChunksLoaded)
			{
				LuaInterface.LuaFunction getRoomFunc = Lua.LuaManager.Instance.GetLuaFunction ("Script/Game/Controllers/UIController.lua");
				LuaTable controllerTable = getRoomFunc.CallFunc("GetInstance").GetObject() as LuaTable;
				if(controllerTable != null) {
					var luaFunction = controllerTable["OnNamedCounterChanged"] as LuaFunction;
					if(luaFunction != null) {
						// The controller's OnNamedCounterChanged receives the controller table as
						// its first argument and the string "Tick" ahead of the counter name and
						// the two counts.
						luaFunction.CallAction(controllerTable,"Tick",name,oldCount,newCount);
					}								
				}
			}
        }

        private void _LoadMetadata()
        {
            // Clearing first lets a repeated load replace the list rather than append duplicates.
            _sortedClientStageTemplates.Clear();

            var clientStageTemplateDict = MetadataManager.Instance.GetTemplateTable<ClientStageTemplate>();
            SortedTable<int, Template>.Enumerator iter = clientStageTemplateDict.GetEnumerator();
            while(iter.MoveNext())
            {
                _sortedClientStageTemplates.Add(iter.Current.Value as ClientStageTemplate);
            }
            // Sorts ascending by packed key, which is the order the binary search relies on. Equal
            // keys are logged as a duplicated stage ID and difficulty but both are kept, and a
            // lookup then finds only one of them.
            _sortedClientStageTemplates.Sort(delegate(ClientStageTemplate lhs, ClientStageTemplate rhs) {
                if (object.ReferenceEquals(lhs, rhs))
                    return 0;
                int ret = _GetTemplateHashCode(lhs).CompareTo(_GetTemplateHashCode(rhs));
                if (ret == 0) {
                    Console.Error.WriteLine("相同的关卡id！！stageID = {0}  difficulty = {1}", lhs.stageID, lhs.difficulty);
                };
                return ret;
            });
        }

        private static int _GetTemplateHashCode(ClientStageTemplate template)
        {
            return _GetTemplateHashCode(template.stageID, template.difficulty);
        }

        private static int _GetTemplateHashCode(int stageID, int difficulty)
        {
            // Difficulty goes in the upper bits and the low 16 bits of stageID in the lower bits.
            // For example, stageID 1001 at difficulty 2 gives 131072 | 1001 = 132073. Stage IDs
            // that differ only above bit 15 get the same key, and sorting by it keeps each
            // difficulty's templates together.
            return (difficulty << 16 | (stageID & 0x0000FFFF));
        }

        private void _FilteMainLevels()
        {
            _mainLevels.Clear();

			ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();

			// Without a ClientConfig no main levels are listed, and the section counts stay as
			// they were.
			if (config != null)
			{
				int stageID = config.lastLevelStageID;
				// The chain starts from the Normal-difficulty template of the configured last
				// level.
				_FilteMainLevels(stageID, LevelDifficulty.Normal);
			}
			else
			{
				Console.Error.WriteLine ("ClientConfig = null!!");
			}
        }

        /// <summary>
        /// Walks backwards one first-prerequisite at a time, so Normal templates are collected from
        /// last to first. The walk stops when a template has no prerequisites or its prerequisite
        /// has no template.
        /// </summary>
        private void _FilteMainLevels(int stageID, LevelDifficulty difficulty)
        {
            var stageTemplate = GetClientStageTemplate(stageID, difficulty);
            while (stageTemplate != null)
            {
                if (stageTemplate.difficulty == (int)LevelDifficulty.Normal) {
                    _mainLevels.Add(stageTemplate.stageID);

                    // Pads both section lists with zeros until they hold sectionId entries, so
                    // section n lives at index n - 1. For example, sectionId 3 with empty lists
                    // adds three zeros and then increments index 2. A section of 0 is not counted.
                    while (_sectionLevelNums.Count < stageTemplate.sectionId) {
                        _sectionLevelNums.Add(0);
                        _sectionChallengeLevelNums.Add(0);
                    }
                    if (stageTemplate.sectionId > 0) {
                        _sectionLevelNums[stageTemplate.sectionId - 1]++; 
                    }
                }

                // Only the first prerequisite is followed; any further entries in preStages are
                // ignored.
                if (!ExtendedArray.IsNullOrEmptyEx(stageTemplate.preStages))
                    stageTemplate = GetClientStageTemplate(stageTemplate.preStages[0].stageID, (LevelDifficulty)stageTemplate.preStages[0].difficulty);
                else
                    stageTemplate = null;
            }
            // Reversing puts the earliest main level first.
            _mainLevels.Reverse();
        }

        private void _FilteExternalLevels()
        {
            using (var iter = _sortedClientStageTemplates.GetEnumerator()) {
                while (iter.MoveNext()) {
                    ClientStageTemplate preStageTemplate = null;
                    // A template is considered only when its first prerequisite resolves to a
                    // template.
                    if (!ExtendedArray.IsNullOrEmptyEx(iter.Current.preStages)) {
                        preStageTemplate = GetClientStageTemplate(iter.Current.preStages[0].stageID, (LevelDifficulty)iter.Current.preStages[0].difficulty);
                    }
                    if (preStageTemplate != null) {
                        var stageTemplate = iter.Current;
                        if (stageTemplate.IsChallegeLevel()) {
                            // A challenge level is listed once per stage ID, even when it exists
                            // at several difficulties.
                            if (!_sectionChallengeLevels.Contains(stageTemplate.stageID)) {
                                _sectionChallengeLevels.Add(stageTemplate.stageID);
                                // Section slots exist only up to the highest section seen among
                                // the main levels. A challenge level in a higher section, or in a
                                // section of 0 or less, is logged and not counted.
                                if (_sectionChallengeLevelNums.Count < stageTemplate.sectionId) {
                                    Console.Error.WriteLine(string.Format("challengeLevel =  {0} 必须配置章节！！", stageTemplate.stageID));
                                }
                                else if (stageTemplate.sectionId > 0) {
                                    _sectionChallengeLevelNums[stageTemplate.sectionId - 1]++;
                                }
                                else {
                                    Console.Error.WriteLine("章节必须从1开始！！！");
                                }
                            }   
                        }
                    }
                }
            }
            // Orders challenge levels by the position of their prerequisite within the main
            // levels.
            _sectionChallengeLevels.Sort(_OrderChallengeLevels);
        }

        /// <summary>
        /// Returns 0, treating the pair as equal, when either level's prerequisite cannot be placed
        /// among the main levels.
        /// </summary>
        private int _OrderChallengeLevels(int s1, int s2)
        {
            var parentIndex1 = _GetParentIndex(s1);
            if (parentIndex1 < 0) {
                return 0;
            }
            var parentIndex2 = _GetParentIndex(s2);
            if (parentIndex2 < 0) {
                return 0;
            }
            return parentIndex1.CompareTo(parentIndex2);
        }

        private int _OrderActivitieLevels(int s1, int s2)
        {
            return s1.CompareTo(s2);
        }

        private int _GetParentIndex(int externalLevelID)
        {
            // Challenge levels are looked up at Activity difficulty. The result is the index of
            // the first prerequisite's stage ID in _mainLevels, or -1 if it has no template or is
            // not a main level.
            var template = GetClientStageTemplate(externalLevelID, LevelDifficulty.Activity);
            if (template == null) {
                return -1;
            }
            ClientStageTemplate preStageTemplate = null;
            if (!ExtendedArray.IsNullOrEmptyEx(template.preStages)) {
                preStageTemplate = GetClientStageTemplate(template.preStages[0].stageID, (LevelDifficulty)template.preStages[0].difficulty);
            }
            if (preStageTemplate == null) {
                return -1;
            }
            return _mainLevels.IndexOf(preStageTemplate.stageID);
        }

        /// <summary>
        /// Index i holds the count for section i + 1; SectionChallengeLevelNums is indexed the same
        /// way.
        /// </summary>
        public IEnumerable<int> SectionLevelNums {
            get { return _sectionLevelNums; }
        }
        public IEnumerable<int> MainLevels { get { return _mainLevels; } }
        public IEnumerable<int> SectionChallengeLevels { get { return _sectionChallengeLevels; } }
        public IEnumerable<int> SectionChallengeLevelNums {
            get { return _sectionChallengeLevelNums; }
        }

        public ClientStage CurrentClientStage { get { return CurrentStage as ClientStage; } }

        /// <summary>
        /// Logs a warning and reports Normal when no client stage is current.
        /// </summary>
        public LevelDifficulty CurrentDifficulty
        {
            get
            {
                if (null == CurrentClientStage)
                {
                    global::Console.Warning.WriteLine("ClientStageManager CurrentStage = null，获取不到CurrentDifficulty");
                    return LevelDifficulty.Normal;
                }
                return CurrentClientStage.Difficulty;
            }
        }

        public int CurrentLevel
        {
            get 
            {
                if (null == CurrentClientStage)
                {
                    global::Console.Warning.WriteLine("ClientStageManager CurrentStage = null，获取不到CurrentLevel");
                    return 0;
                }
                return CurrentClientStage.Level;
            }
        }

        /// <summary>
        /// Reports None when no client stage is current.
        /// </summary>
        public ClientStageType CurrentStageType
		{
			get
			{
				if (null == CurrentClientStage)
				{
					global::Console.Warning.WriteLine ("ClientStageManager CurrentStage = null，获取不到CurrentLevel");
					return ClientStageType.None;
				}
				return CurrentClientStage.Type;
			}
		}

		public struct LastStageInfo
		{
            public int stageID;
            public LevelDifficulty difficulty;
            public int level;
		}

        public LastStageInfo LastStage { get { return _lastStageInfo; } }

        /// <summary>
        /// Hides the base Instance and gives null when the base instance is not a
        /// ClientStageManager.
        /// </summary>
        public static new ClientStageManager Instance { get { return StageManager.Instance as ClientStageManager; } }

        public PlayerInfo encounterPlayerInfo = null;   //邂逅的玩家信息
        public PlayerInfoContainer battlePartners = null;


        /// <summary>
        /// Each construction also initializes the navigation manager with a Detour navmesh
        /// implementation.
        /// </summary>
        private void _Init()
        {
            battlePartners = new PlayerInfoContainer();
            _mainLevels = new List<int>();
            _sectionLevelNums = new List<int>();
            _sectionChallengeLevels = new List<int>();
            _sectionChallengeLevelNums = new List<int>();
            _sortedClientStageTemplates = new List<ClientStageTemplate>();
            _lastStageInfo = new LastStageInfo();

            // _navigationManager's impl Instance will init here.
			NavigationManager.Instance.Init(new DetourNavmeshManager());
        }
        private List<int> _mainLevels;
        private List<int> _sectionLevelNums;
        private List<int> _sectionChallengeLevels;
        private List<int> _sectionChallengeLevelNums;
        private List<ClientStageTemplate> _sortedClientStageTemplates;
        private LastStageInfo _lastStageInfo;



        // internal members
        private static readonly int _s_levelDifficultyMax = 4;
        /// <summary>
        /// A single delegate holding the key function, reused by every template lookup.
        /// </summary>
        private static readonly Func<ClientStageTemplate, int> _lpfnGetTemplateHashCode = _GetTemplateHashCode; 
    }
}

namespace Client
{
    /// <summary>
    /// The stage type created for every stage. It tells the Lua UI controller when show ticking
    /// starts and ends, and decides what may be preloaded.
    /// </summary>
    internal class GameStage : ClientStage
    {
        public GameStage(StageTemplate template_, LevelDifficulty difficulty, int level, List<int>affixes ):base(template_, difficulty, level, affixes)
        {
        }

        public override void EnterShowTickState ()
        {
            base.EnterShowTickState ();

            // Calls the controller's GetInstance, then invokes its OnNamedCounterChanged instance
            // function with "OnShowStart"; ExitShowTickState does the same with "OnShowEnd".
            LuaFunction luaFunc = Lua.LuaManager.Instance.GetLuaFunction ("Script/Game/Controllers/UIController.lua");
            LuaResult ret = luaFunc.CallFunc ("GetInstance");
            LuaTable controllerTable = ret.GetObject () as LuaTable;
            if (controllerTable != null) { 
                LuaFunction initFunc = controllerTable.GetInstanceFunction("OnNamedCounterChanged");
                initFunc.CallAction ("OnShowStart");
            }
        }

        public override void ExitShowTickState ()
        {
            base.ExitShowTickState ();

            LuaFunction luaFunc = Lua.LuaManager.Instance.GetLuaFunction ("Script/Game/Controllers/UIController.lua");
            LuaResult ret = luaFunc.CallFunc ("GetInstance");
            LuaTable controllerTable = ret.GetObject () as LuaTable;
            if (controllerTable != null) { 
                LuaFunction initFunc = controllerTable.GetInstanceFunction("OnNamedCounterChanged");
                initFunc.CallAction ("OnShowEnd");
            }
        }

        protected override bool _IsCanPreloadSut(StageUnitMetadata sut)
        {
            // Preloading a stage unit follows the simulator's spawn check, with both flags false.
            return GameSimulator.Instance.IsCanSpawnStageUnit(sut, false, false);
        }

        protected override bool _IsCanPreloadPlayOnceAnim()
        {
            // The opening effect is skipped only when a completion record exists and its grade at
            // this template's difficulty is failed; without a template or a record, preloading is
            // allowed.
            if(null != ClientStageTemplate)
            {
                var status = GameStageManager.Instance.GetCompletedStatus(StageID);
                if(null != status)
                {
                    LevelGradeType grade = status.GetGrade((LevelDifficulty)ClientStageTemplate.difficulty);
                    return grade != LevelGradeType.Faild;//第一次进靠失败，不预加载关卡开场特效
                }
            }
            return true;
        }

        protected override bool _IsCanPreloadSkill()
        {
            //主界面预加载玩家主动技会导致解析函数错误
            if (StageID == MetadataManager.Instance.GetConfig<ClientConfig>().mainCityStageID)
            {
                return false;
            }
            return true;
        }
    }
}
