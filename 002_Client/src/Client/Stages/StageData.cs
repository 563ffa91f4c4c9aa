/*
 * Tracks one client-side stage run: it loads the stage's client template, activates its
 * achievements, counts remaining monsters and revives, and decides when the run ends and with what
 * grade. Init needs GameStageManager to have a current stage. It resets earlier state, then
 * subscribes to monster, rare monster, boss and host-shock events, which only Clear unsubscribes.
 * Tick advances timers and checks conditions; once completion or failure holds, it records results
 * through UpdateResult and hands off to Game.Instance.CompleteBattle. Achievements are held as
 * weak references to objects returned by GameStageAchievementManager.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.AIEngine.Planners;
using Unique.Achievement;
using Unique.Audio;
using UnityEngine;

using Client.StageUnits;
using Client.Achievement;
using Client.BattleSync;
using Client.Character;
using Client.UserConfig;
using Metadata;
using Client.GameEvent;

namespace Client.Stages
{
	public class StageData
	{
		#region Properties
		/// <summary>
		/// Holds the picked-loot IDs captured by UpdateResult; null before that and after any
		/// reset.
		/// </summary>
		public int[] KilledUnits
		{
			get { return _killedUnits; }
		}

		/// <summary>
		/// Star achievement IDs completed at the last UpdateResult, or null when none completed or
		/// no stage was current.
		/// </summary>
		public int[] CompletedStarAchievements
		{
			get { return _completedStarAchievements; }
		}

		public LevelGradeType Grade
		{
			get { return _grade; }
		}

		public bool Interrupt
		{
			get { return _interrupt; }
		}

		/// <summary>
		/// Read from saved completion data in Init, then replaced by UpdateResult with 1 if any
		/// picked loot is secret-room loot, otherwise 0.
		/// </summary>
		public int ClockGear
		{
			get { return _clockGearCount; }
		}

		/// <summary>
		/// Set by the rare-monster death handler or by SetRareMonsterDead; zero after a reset.
		/// </summary>
		public int RareMonsterNPCTemplateID
		{
			get { return _rareMonsterNPCTemplateID; }
		}

		public bool EnteredSecretRoom
		{
			get;
			set;
		}

		/// <summary>
		/// Starts as an empty list, but _Clear sets it to null, so it is null after every Init
		/// until something assigns it.
		/// </summary>
		public List<int> SendPoss
		{
			get { return _sendPoss; }
			set { _sendPoss = value; }
		}

		/// <summary>
		/// Setting restarts the timer from zero and advances it by the value, so later ticks
		/// continue from there.
		/// </summary>
		public float PlayTime
		{
			get
			{
				return _playTimer.Current;
			}
			set
			{
				_playTimer.Reset();
				_playTimer.Increase(value);
			}
		}

		/// <summary>
		/// The private setter clamps at zero, so extra host shocks leave the count at 0 instead of
		/// going negative.
		/// </summary>
		public int RemainReviveCount
		{
			get { return _remainReviveCount; }
			private set { _remainReviveCount = Math.Max(0, value); }
		}

		public int TotalMonsterCount
		{
			get { return _totalMonsterCount; }
		}

		public string RemainMonsterName
		{
			get
			{
				return _remainMonsterName;
			}
		}

		public int CurrentStageID
		{
			// Gives -1 while no client template is loaded.
			get { return (null == _clientStageTemplate) ? -1 : _clientStageTemplate.stageID; }
		}

		public LevelDifficulty CurrentLevelDifficulty
		{
			get { return null == _clientStageTemplate ? LevelDifficulty.Normal : (LevelDifficulty)_clientStageTemplate.difficulty; }
		}

		public ClientStageTemplate ClientStageTemplate
		{
			get { return _clientStageTemplate; }
			set { _clientStageTemplate = value; }
		}

		public bool PauseTimer
		{
			get { return _pauseTimer; }
			set { _pauseTimer = value; }
		}

        /// <summary>
        /// Needs a loaded template; returns null when the template disables auto fight.
        /// </summary>
        public BehaviourTree AutoFightBTree
        {
            get { return (!_clientStageTemplate.disableAutoFight) ? _autoFightBTree: null; }
        }

		/// <summary>
		/// Node index 0 of the phase fast-forward helper, or 0 when auto fight was not set up.
		/// </summary>
		public int LevelPhase
		{
            get { return (null == _levelPhaseFastForward) ? 0 : _levelPhaseFastForward.GetNodeIndex(0); }
		}

		#endregion


		/// <summary>
		/// The lists and counters are created once here; _Clear empties them rather than replacing
		/// them. Both counters start with an infinite limit.
		/// </summary>
		public StageData()
		{
			_rareMonsterTargetStageID = -1;
			_stageCompleteConditions = new List<WeakReference>();
			_stageFaildConditions = new List<WeakReference>();
			_playTimer = new Counter(float.PositiveInfinity);
			_conditionCheckTimer = new Counter(float.PositiveInfinity);
			_sendPoss = new List<int>();
		}

		/// <summary>
		/// Interval handed to the condition-check timer through Redefine in Init.
		/// </summary>
		private static readonly float _intervalTime;
		static StageData()
		{
			_intervalTime = 1f;
		}

		#region Methods
		/// <summary>
		/// Always resets earlier state first, so with no current stage or no matching client
		/// template the data stays empty and no events are subscribed.
		/// </summary>
		public void Init()
		{
			_Clear();

			if (GameStageManager.Instance.CurrentStage == null)
			{
				return;
			}
			// The template is looked up using ClientStageManager's stage id and difficulty, while
			// _current is taken from GameStageManager.
			var clientTemplate = ClientStageManager.Instance.GetClientStageTemplate(ClientStageManager.Instance.CurrentStage.template.id,
			    ClientStageManager.Instance.CurrentDifficulty);
			if (null == clientTemplate)
			{
				return;
			}

			_current = GameStageManager.Instance.CurrentStage;
			_clientStageTemplate = clientTemplate;
			// Both counts start at the template value; only the remaining count drops as matching
			// monsters die.
			_totalMonsterCount = _remainMonsterCount = _clientStageTemplate.remainMonsterCount;
			_remainMonsterTypeMask = _clientStageTemplate.remainMonsterTypeMask;
			StageCountdownTimer.Initialize(_clientStageTemplate.timeLimit);
			_remainMonsterName = _clientStageTemplate.remainMonsterName;
			GameStageUnitManager.RareMonsterInfo rareMonsterInfo;
			// CurrentStageID and CurrentLevelDifficulty read the template assigned just above, so
			// this lookup must come after that assignment.
			if (GameStageUnitManager.Instance.GetRareMonster(CurrentStageID, CurrentLevelDifficulty, out rareMonsterInfo))
			{
				_rareMonsterTargetStageID = rareMonsterInfo.targetStageID;
			}
			else
			{
				_rareMonsterTargetStageID = -1;
			}

			// completed can be null; _ActiveAchievements then treats every positive ID as not yet
			// done.
			var completed = GameStageManager.Instance.GetCompletedStatus(_current.template.id);
			// Only completion and failure conditions keep their references here; star and
			// client-say achievements are activated without being tracked.
			_ActiveAchievements(completed, _clientStageTemplate.completedConditionAchievements, _stageCompleteConditions);
			_ActiveAchievements(completed, _clientStageTemplate.faildConditionAchievements, _stageFaildConditions);
			_ActiveAchievements(completed, _clientStageTemplate.starAchievements);
			_ActiveAchievements(completed, _clientStageTemplate.clientSayAchievements);
			_conditionCheckTimer.Redefine(_intervalTime);

			AchievementMarkManager.Instance.CreateAllAchievementMarkForStage();

			// Assigned to the field directly, so the clamping setter is bypassed.
			_remainReviveCount = _clientStageTemplate.resurrectionCount;
			// Without saved completion data, the gear count keeps the zero set by _Clear.
			if (null != completed)
			{
				_clockGearCount = completed.GetClockGearCount((LevelDifficulty)_clientStageTemplate.difficulty);
			}

			// Only Clear removes these handlers; the _Clear call at the start of Init does not.
			GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
			GameEventManager.Instance.SubscribeEvent(GameEvents.RareMonsterDead, _OnRareMonsterDead);
			GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerShock, _OnHostPlayerShock);
			GameEventManager.Instance.SubscribeEvent(GameEvents.BossDead, _OnBossDead);

            // The same tree drives the host player's auto fight and the phase helper, so
            // LevelPhase follows progress through that tree.
            if (!_clientStageTemplate.disableAutoFight)
            {
                _autoFightBTree = PlannerUtility.CreateBehaviourTree(_clientStageTemplate);
                _levelPhaseFastForward = new TreeFastForward();
                _levelPhaseFastForward.SetBehaviourTree(GameStageUnitManager.Instance.HostPlayer, _autoFightBTree, false);
                GameStageUnitManager.Instance.HostPlayer.autoFight.SetBehaviourTree(_autoFightBTree, false);
            }
		}

		/// <summary>
		/// Unlike the internal reset, this also unsubscribes the handlers, clears
		/// BattleSyncManager, and drops the auto-fight tree and phase helper.
		/// </summary>
		public void Clear()
		{
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.RareMonsterDead, _OnRareMonsterDead);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerShock, _OnHostPlayerShock);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.BossDead, _OnBossDead);

			BattleSyncManager.Instance.Clear();

            _autoFightBTree = null;
            if (null != _levelPhaseFastForward)
            {
                _levelPhaseFastForward.Clear();
                _levelPhaseFastForward = null;
            }
			_Clear();
		}

		public void SetRareMonsterDead(int npcTemplateID)
		{
			_rareMonsterNPCTemplateID = npcTemplateID;
		}

		/// <summary>
		/// Does nothing outside Winmain mode or when no stage is current. While PauseTimer is set,
		/// the play timer and completion checks halt, but effects, loot, countdown, achievement
		/// marks and phase still tick.
		/// </summary>
		public void Tick(float deltaTime)
		{
			if (!Game.IsWinmainMode())
			{
				return;
			}

			if (null == _current)
			{
				return;
			}

			if (!PauseTimer)
			{
				_CheckComplete(deltaTime);
			}
			DeadEffect.Instance.Tick(deltaTime);
			BossDeadEffect.Instance.Tick(deltaTime);
			AwardEffect.Instance.Tick(deltaTime);
			GameLootManager.Instance.Tick(deltaTime);
			StageCountdownTimer.Tick(deltaTime);

			AchievementMarkManager.Instance.Tick();
			_TickLevelPhase();
            BattleSyncManager.Instance.Tick(deltaTime);
		}

		/// <summary>
		/// Raises LevelPhaseChangedEvent immediately in C#, and in Lua when a fire function exists,
		/// only when the phase index differs from the last one seen. _lastLevelPhase is not reset
		/// by Clear or _Clear, so a new stage's first comparison uses the previous stage's last
		/// phase.
		/// </summary>
		private void _TickLevelPhase()
		{
			if (null != _levelPhaseFastForward)
			{
				_levelPhaseFastForward.TickLevelPhase();
				var currentLevelPhase = LevelPhase;
				if (_lastLevelPhase != currentLevelPhase)
				{
					var previousPhase = _lastLevelPhase;
					_lastLevelPhase = currentLevelPhase;
					var levelPhaseEvent = new LevelPhaseChangedEvent(previousPhase, currentLevelPhase);
					GameEventManager.Instance.FireEvent(levelPhaseEvent, GameEventManager.Usage.Immediate);
					var luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
					if (null != luaFireEvent)
					{
						luaFireEvent.CallAction("LevelPhaseChangedEvent", previousPhase, currentLevelPhase);
					}
				}
			}
		}

		/// <summary>
		/// Forces every completion-condition achievement, then runs one check with zero delta so
		/// the stage can finish at once. Once the stage has finished, _CheckComplete skips, so a
		/// second call changes nothing.
		/// </summary>
		public void ForceComplete()
		{
			if (null != _clientStageTemplate)
			{
				_ForceStageAchievements(_clientStageTemplate.completedConditionAchievements);
				_CheckComplete(0);
			}
		}

		/// <summary>
		/// Picks up all loot and forces client-say and star achievements before the ordinary forced
		/// completion, so the recorded results include them.
		/// </summary>
		public void ForcePerfectComplete()
		{
			if (null != _clientStageTemplate)
			{
				GameLootManager.Instance.ForcePickAllLoot();
				_ForceStageAchievements(_clientStageTemplate.clientSayAchievements);
				_ForceStageAchievements(_clientStageTemplate.starAchievements);
			}
			ForceComplete();
		}

		/// <summary>
		/// IDs without a live achievement are skipped.
		/// </summary>
		private void _ForceStageAchievements(int[] achievementIDs)
		{
			for (int i = 0; i < achievementIDs.Length; ++i)
			{
				var achievementID = achievementIDs[i];
				var weakReference = GameStageAchievementManager.Instance.GetAchievement(achievementID);
				if (null != weakReference)
				{
					var achievement = weakReference.Target as StageAchievement;
					if (weakReference.IsAlive)
					{
						achievement.ForceComplete();
					}
				}
			}
		}

		/// <summary>
		/// A win starts at Grade3 and drops one step if any revive was spent and one step if play
		/// time exceeds the template's bestTime. For example, a win with one revive used but within
		/// bestTime is one step below Grade3. A win with no current stage stays Grade1.
		/// </summary>
		public LevelGradeType GetGrade()
		{
			LevelGradeType grade = LevelGradeType.Grade1;
			// An empty completion-condition list never counts as a win, because
			// _CheckStageAchievements returns false for no conditions.
			var victory = _CheckStageAchievements(_stageCompleteConditions);
			if (victory)
			{
				if (null != _current)
				{
					grade = LevelGradeType.Grade3;
					if (_remainReviveCount != _clientStageTemplate.resurrectionCount)
					{
						grade -= 1;
					}
					if (_playTimer.Current > _clientStageTemplate.bestTime)
					{
						grade -= 1;
					}
				}
			}
			else
			{
				grade = LevelGradeType.Faild;
			}
			return grade;
		}

		/// <summary>
		/// Returns null rather than an empty array when nothing qualifies; an ID counts only once
		/// the stage has finished.
		/// </summary>
		public int[] GetCompletedClientSayAchievements()
		{
			if (null == _current)
			{
				return null;
			}
			var completed = new List<int>();
			for (int index = 0; index != _clientStageTemplate.clientSayAchievements.Length; ++index)
			{
				var template_achievementID = _clientStageTemplate.clientSayAchievements[index];
				if (GameStageAchievementManager.Instance.IsCompleted(template_achievementID)
				    && _stageCompleted)
				{
					completed.Add(template_achievementID);
				}
			}
			if (0 == completed.Count)
			{
				return null;
			}
			else
			{
				return completed.ToArray();
			}
		}

		/// <summary>
		/// Needs a loaded template. Notifies the achievement manager for every star and client-say
		/// ID, whether or not it completed.
		/// </summary>
		public void OnStageCompletedForAchievments()
		{
			for (int index = 0; index != _clientStageTemplate.starAchievements.Length; ++index)
			{
				var template_achievementID = _clientStageTemplate.starAchievements[index];
				GameStageAchievementManager.Instance.OnStageCompleteUpdateAchievements(template_achievementID);
			}

			for (int index = 0; index != _clientStageTemplate.clientSayAchievements.Length; ++index)
			{
				var template_achievementID = _clientStageTemplate.clientSayAchievements[index];
				GameStageAchievementManager.Instance.OnStageCompleteUpdateAchievements(template_achievementID);
			}
		}

		/// <summary>
		/// An interrupt forces a Faild grade; otherwise GetGrade decides, and victory is passed on
		/// to the star-achievement update.
		/// </summary>
		public void UpdateResult(bool interrupt)
		{
			_killedUnits = GameLootManager.Instance.GetAllPickedLoot();

			_interrupt = interrupt;
			if (interrupt)
			{
				_grade = LevelGradeType.Faild;
			}
			else
			{
				_grade = GetGrade();
			}
			var victory = _grade != LevelGradeType.Faild;
			_UpdateCompletedStarAchievements(victory);

			bool includeSecretRoomLoot = false;
			foreach (var unitId in _killedUnits)
			{
				// Each ID is taken modulo s_UnitIDRangeMask before the secret-room test.
				if (GameStageUtility.IsSecretRoomLoot_Server(unitId % GameLootManager.s_UnitIDRangeMask))
				{
					includeSecretRoomLoot = true;
					break;
				}
			}
			// This replaces the gear count read from saved data in Init.
			_clockGearCount = includeSecretRoomLoot ? 1 : 0;
		}

        /// <summary>
        /// Ignored when auto fight was not set up in Init.
        /// </summary>
        public void FastForward(int nodeIndex)
        {
            if (null != _levelPhaseFastForward)
            {
                _levelPhaseFastForward.FastForward(0, nodeIndex);
            }
        }
		#endregion

		#region Internal
		/// <summary>
		/// Resets per-run state but leaves the event subscriptions, auto-fight tree, phase helper,
		/// _lastLevelPhase, template, revive count, remaining-monster name and rare-monster target
		/// stage in place. CurrentStageID therefore still reports the old stage after a reset.
		/// </summary>
		private void _Clear()
		{
			GameStageAchievementManager.Instance.ClearAllAchievementTasks();
			AchievementMarkManager.Instance.Clear();
			_current = null;
			_stageCompleteConditions.Clear();
			_stageFaildConditions.Clear();
			_stageCompleted = false;
			_playTimer.Infinity();
			_playTimer.Reset();
			_killedUnits = null;
			_completedStarAchievements = null;
			_interrupt = false;
			_grade = LevelGradeType.Faild;
			_rareMonsterNPCTemplateID = 0;
			_clockGearCount = 0;
			_sendPoss = null;
			_pauseTimer = false;
			EnteredSecretRoom = false;
			_totalMonsterCount = _remainMonsterCount = _remainMonsterTypeMask = 0;
			StageCountdownTimer.Clear();

            KillMonsterScoreManager.Instance.Clear();
		}


		/// <summary>
		/// Expects arg to be a RareMonsterDeadEvent. A portal gate appears only if Init found a
		/// rare-monster target stage.
		/// </summary>
		private void _OnRareMonsterDead(GameEventArgs arg)
		{
			var rareMonsterDeadEvent = arg as RareMonsterDeadEvent;
			var rareMonster = ClientStageUnitManager.Instance.GetStageUnit(UnitType.RareMonster, rareMonsterDeadEvent.MonsterID) as RareMonster;
			if (null != rareMonster)
			{
				// 存储已杀怪物的NPCTemplateID
				_rareMonsterNPCTemplateID = rareMonster.NPCTemplate.id;

				_TrySummonPortalGateByRareMonster(rareMonster);
	            KillMonsterScoreManager.Instance.OnMonsterDead(rareMonster.NPCTemplate.id);
			}
		}

		/// <summary>
		/// Each resolved death may summon a portal gate, may lower the remaining count, and feeds
		/// the kill score.
		/// </summary>
		private void _OnMonsterDead(GameEventArgs arg)
		{
			var monsterDeadEvent = arg as MonsterDeadEvent;
			var monster = ClientStageUnitManager.Instance.GetStageUnit(UnitType.Monster, monsterDeadEvent.MonsterID) as Monster;
			if (null != monster)
			{
				_TrySummonPortalGate(monster);
				_TryUpdateRemainMonsterCount(monster);
	            KillMonsterScoreManager.Instance.OnMonsterDead(monster.NPCTemplate.id);
			}
		}

		/// <summary>
		/// Only mount copy and guild map stages force the full loot drop at the boss's position;
		/// other stage types ignore boss deaths here.
		/// </summary>
		private void _OnBossDead(GameEventArgs arg)
		{
            if (_clientStageTemplate.type == (sbyte)StageType.MountCopyMap ||
            	_clientStageTemplate.type == (sbyte)StageType.GuildMap)
			{
				var bossDeadEvent = arg as BossDeadEvent;
				var boss = ClientStageUnitManager.Instance.GetStageUnit(UnitType.Monster, bossDeadEvent.MonsterID) as Monster;
				if (null != boss)
				{
                    GameLootManager.Instance.ForceDropAllLoot(_clientStageTemplate.stageID, boss.GetPosition(), true, true);
				}
			}
		}

		private void _OnHostPlayerShock(GameEventArgs arg)
		{
			// Each shock spends one revive; the setter keeps the count at zero or above.
			--RemainReviveCount;
		}

		/// <summary>
		/// The monster's detail type picks one bit: type 3 gives mask 8, so the count drops only if
		/// bit 3 of the template mask is set and the count is still above zero. The event then
		/// carries the remaining count, name and total.
		/// </summary>
		private void _TryUpdateRemainMonsterCount(Monster monster)
		{
			var typeMask = 1 << (int)monster.DetailMonsterType;
			if (0 != (typeMask & _remainMonsterTypeMask)
			    && _remainMonsterCount > 0)
			{
				--_remainMonsterCount;

				var remainMonsterEvent = new StageRemainMonsterCountChangedEvent(_remainMonsterCount, _remainMonsterName, _totalMonsterCount);
				GameEventManager.Instance.FireEvent(remainMonsterEvent, GameEventManager.Usage.Immediate);
			}
		}

		private void _TrySummonPortalGate(Monster dyingMonster)
		{
			// 如果当前怪物是传送门主，返回目标副本（主城）ID
			var targetStageID = GameLootManager.Instance.GetPortalGateStageID(CurrentStageID, dyingMonster.ID);
			// Zero or a negative value means this monster opens no gate.
			if (targetStageID > 0)
			{
				_TrySummonPortalGateHelper(dyingMonster, CurrentLevelDifficulty, targetStageID);
			}
		}

		/// <summary>
		/// Uses the target stage stored in Init instead of a loot lookup; -1 means there is none.
		/// </summary>
		private void _TrySummonPortalGateByRareMonster(RareMonster dyingMonster)
		{
			if (_rareMonsterTargetStageID > 0)
			{
				_TrySummonPortalGateHelper(dyingMonster, CurrentLevelDifficulty, _rareMonsterTargetStageID);
			}
		}

		/// <summary>
		/// Nothing is summoned unless a StageTemplate exists for the target id. The gate appears at
		/// the dying monster's position and rotation and records the current level as its source.
		/// </summary>
		private void _TrySummonPortalGateHelper(Monster dyingMonster, LevelDifficulty difficulty, int targetStageID)
		{
			// 读取怪物配置的传送门模板ID
			var portalGateTemplateID = dyingMonster.npc.TemplateData.attribute.PortalGateTemplateID;
			var nextStage = MetadataManager.Instance.GetTemplate<StageTemplate>(targetStageID);
			if (null != nextStage)
			{
				var sourceLevel = ClientStageManager.Instance.CurrentLevel;

                ClientStageUnitManager.Instance.SummonPortalGate(portalGateTemplateID, targetStageID, difficulty, sourceLevel, dyingMonster.GetPosition(), dyingMonster.GetRotation());
			}
		}

		/// <summary>
		/// Returns false for an empty list; otherwise returns true unless some live condition is
		/// incomplete. Collected references are skipped, so a list whose references are all dead
		/// counts as met.
		/// </summary>
		private bool _CheckStageAchievements(List<WeakReference> conditions)
		{
			if (conditions.Count > 0)
			{
				bool final = true;
				for (int index = 0; index != conditions.Count; ++index)
				{
					var cond = conditions[index];
					if (cond.IsAlive)
					{
						var achievement = cond.Target as StageAchievement;
						final = final && achievement.IsCompleted;
						if (!final)
						{
							break;
						}
					}
				}
				return final;
			}
			return false;
		}

		/// <summary>
		/// Runs only until the stage has finished once, so later calls neither advance the play
		/// timer nor finish again. The check timer is advanced and reset on each call and its value
		/// is not consulted, so conditions are evaluated on every call.
		/// </summary>
		private void _CheckComplete(float deltaTime)
		{
			if (!_stageCompleted)
			{
				_conditionCheckTimer.Increase(deltaTime);
				_playTimer.Increase(deltaTime);

				_conditionCheckTimer.Reset();

				var victory = _CheckStageAchievements(_stageCompleteConditions);
				// Failure comes from an expired countdown or met failure conditions; when victory
				// and failure both hold, victory is what gets passed on.
				var faild = StageCountdownTimer.Expired || _CheckStageAchievements(_stageFaildConditions);
				if (victory || faild)
				{
					_stageCompleted = true;
					_OnStageFinished(victory);
				}
			}
		}

		/// <summary>
		/// Achievements and results are updated before CompleteBattle runs. The host stops
		/// receiving skill effects from this point.
		/// </summary>
		private void _OnStageFinished(bool completed)
		{
			OnStageCompletedForAchievments();
			UpdateResult(false);
			GameAudioController.Instance.PostStageAudioEvent(GameAudioController.GameAudioEvent.StageStateChanged, completed);

			var hostPlayer = GameStageUnitManager.Instance.HostPlayer;
			hostPlayer.ClientCharacter.ReceiveSkillEffect = false;

			// On a win with a completed animation that should play and exists in metadata,
			// CompleteBattle gets true as its second argument and the success voice is skipped.
			// Otherwise the voice plays outside Tavern battles and CompleteBattle gets false.
			if (completed)
			{
				var animationID = ClientStageTemplate.completedAnimationID;
				if (animationID > 0 && _NeedPlayAnim())
				{
					var autoAnimation = MetadataManager.Instance.GetTemplate(typeof(AnimTemplateMetadata), animationID) as AnimTemplateMetadata;
					if (null != autoAnimation)
					{
						Game.Instance.CompleteBattle(completed, true);
						return;
					}
				}

				if (Game.Instance.CurrentBattleType != BattleType.Tavern)
				{
					_PlayStageSuccessAudio();
				}
			}

			Game.Instance.CompleteBattle(completed, false);
		}

		/// <summary>
		/// Play types not listed count as never.
		/// </summary>
		private bool _NeedPlayAnim()
		{
			switch (ClientStageTemplate.animPlayType)
			{
				case AnimPlayType.Always:
					{
						return true;
					}
				case AnimPlayType.Never:
					{
						return false;
					}
				case AnimPlayType.Once:
					{
						return _IsFirstPlayAnim();
					}

			}
			return false;
		}

		/// <summary>
		/// True while the role's saved value for this stage key still equals the default 0; this
		/// class only reads the key.
		/// </summary>
		private bool _IsFirstPlayAnim()
		{
			var cfgKey = "LogoAnim_" + ClientStageTemplate.id.ToString();

			int defaultVal = 0;
			int value = GameUserConfigManager.Instance.LoadRoleValue(cfgKey, defaultVal);

			return value == defaultVal;
		}

		/// <summary>
		/// Picks the host player's voice line by career; unlisted careers leave the string empty,
		/// so nothing plays.
		/// </summary>
		private void _PlayStageSuccessAudio()
		{
			var successConfig = MetadataManager.Instance.GetConfig<ClientConfig>().stageSuccessAudioConfig;
			var hostPlayer = PlayerManager.Instance.GetHostPlayer();

			string audio = string.Empty;
			switch (hostPlayer.Career)
			{
				case CareerType.Swordman:
					audio = successConfig.emberblade;
					break;
				case CareerType.Archer:
					audio = successConfig.kitsune;
					break;
				case CareerType.Thief:
					audio = successConfig.engineer;
					break;
				case CareerType.Templar:
					audio = successConfig.doll;
					break;
			}
			if (!String.IsNullOrEmpty(audio))
			{
				AudioEngine.PostGOEvent(audio, hostPlayer.GetModel()._UnityGameObject);
			}
		}

		/// <summary>
		/// Stores null rather than an empty array when nothing qualifies or no stage is current;
		/// victory goes to the manager's check for each star ID.
		/// </summary>
		private void _UpdateCompletedStarAchievements(bool victory)
		{
			int[] result = null;
			if (null != _current)
			{
				var completedIDs = new List<int>();
				for (int index = 0; index != _clientStageTemplate.starAchievements.Length; ++index)
				{
					var template_achievementID = _clientStageTemplate.starAchievements[index];
					if (GameStageAchievementManager.Instance.IsCompletedWithVictory(template_achievementID, victory))
					{
						completedIDs.Add(template_achievementID);
					}
				}
				if (completedIDs.Count != 0)
				{
					result = completedIDs.ToArray();
				}
			}
			_completedStarAchievements = result;
		}

		/// <summary>
		/// Skips a null array, non-positive IDs, and achievements already saved as completed at
		/// this difficulty. references is optional, and a null reference returned by
		/// ActiveAchievement is not added.
		/// </summary>
		private void _ActiveAchievements(CompletedStageData completedData, int[] achievements, List<WeakReference> references = null)
		{
			if (null != achievements)
			{
				int index;
				for (index = 0; index != achievements.Length; ++index)
				{
					var achievementID = achievements[index];
					if (achievementID > 0)
					{
						var completed = false;
						if (null != completedData)
						{
							completed = completedData.IsAchievementCompleted(
							    (LevelDifficulty)_clientStageTemplate.difficulty,
							    achievementID);
						}
						if (!completed)
						{
							var reference = GameStageAchievementManager.Instance.ActiveAchievement(achievementID);
							if (null != reference)
							{
								if (null != references)
								{
									references.Add(reference);
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region Internal member
        private Unique.Stages.Stage _current;
		private ClientStageTemplate _clientStageTemplate;
        private int _rareMonsterTargetStageID;

		// 完成条件成就列表
		private readonly List<WeakReference> _stageCompleteConditions;
		private readonly List<WeakReference> _stageFaildConditions;

		/// <summary>
		/// Elapsed play time, compared with bestTime in GetGrade.
		/// </summary>
		private Counter _playTimer;
		private Counter _conditionCheckTimer;
		/// <summary>
		/// Set to true once the stage finishes; gates _CheckComplete and the client-say results.
		/// </summary>
		private bool _stageCompleted;

		private int[] _killedUnits;
		private int[] _completedStarAchievements;
		private LevelGradeType _grade;
		private bool _interrupt;

		private int _remainReviveCount;

		private int _clockGearCount;

		private List<int> _sendPoss;

		// 当前剩余怪物数量
		private int _remainMonsterCount;
		// 初始总共怪物数量
		private int _totalMonsterCount;
		// 剩余怪物类型掩码
		private int _remainMonsterTypeMask;
		// 剩余怪物名称
		private string _remainMonsterName;
		// 击杀的稀有怪物NPCTemplateID
		private int _rareMonsterNPCTemplateID;

		private bool _pauseTimer;

		// 关卡自动战斗行为树
		private BehaviourTree _autoFightBTree;

        /// <summary>
        /// Source of LevelPhase; only created when auto fight is enabled.
        /// </summary>
        private TreeFastForward _levelPhaseFastForward;
        /// <summary>
        /// Last phase index reported by _TickLevelPhase.
        /// </summary>
        private int _lastLevelPhase;
		#endregion
	}
}
