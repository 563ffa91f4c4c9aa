/*
 * Drives the in-battle HUD window: the host's health bar, one tracked target's health bar with
 * name, level and affixes, the stage countdown or elapsed timer, monster and wave counters, and
 * the chase-monster and world-boss panels. Game events subscribed on load feed HP changes, spawns
 * and counter updates into the window. Damage the host deals is only collected as it happens, and
 * each Tick picks a single target from it, so the bar does not flicker between monsters within one
 * frame. The _Target setter attaches the rebuild and MonsterDead handlers. Removing the
 * MonsterDead handler is deferred to the next Tick. Show and hide switch joystick auto-hide and
 * host skill input on or off together.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

using Unique;
using Unique.UIEngine;
using Unique.Skill;

using Client;
using Client.BattleFSM;
using Client.GameFSM;
using Client.Stages;
using Client.Character;
using Client.GameEvent;
using Client.UI.Window;
using Client.StageUnits;
using Metadata;

namespace Client.UI.Controller
{

    /// <summary>
    /// Every forwarding method checks _window first, so calls made while no window exists are
    /// dropped, not queued.
    /// </summary>
    public class UIFightController : UIController<UIFightWindow, UIFightController>
    {
        public UIFightController()
        {
            // Starting both cached second counts at -1 makes the first _UpdateStageTime call
            // differ from any non-negative count, so the first timer text is always pushed.
            _currentFrameDamageReceivers = new HashSet<int>();
            _currentTimeElapsed = -1;
            _currentTimeLeft = -1;
        }

        #region 覆盖方法

        protected override string _WindowResource { get { return "Fight"; } }
        /// <summary>
        /// At most one timer label is visible: the countdown when TimeLeft is non-negative,
        /// otherwise the elapsed time, except in the main city where neither shows. The target bar
        /// shows only if a target is still held from before.
        /// </summary>
        protected override void _OnShowImpl()
        {
            if (_host != null)
            {
                _SetHostPlayerName(_host.Name);
                _SetHostPlayerLevel(_host.Level);
            }
            _ShowTargetBloodBar(_Target != null);

            if (null != _window)
            {
                _window.UIStageLeftTimeVisible = StageCountdownTimer.TimeLeft >= 0.0f;
                _window.UIStageTimeElapsedVisible = !_window.UIStageLeftTimeVisible && Game.Instance.InGameSubStateType != InGameSubStateType.MainCity;
            }

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().SetAutoHide(false);
            HostPlayerController.SetSkillEnable(true);
        }
        protected override void _OnHideImpl()
        {
            // Stays false unless every Lua step succeeds: the FightWindowManager function, its
            // GetJobTypeMap table and that table's GetHasSecondSkillPage function.
            bool hasSecondSkillPage = false;
			LuaInterface.LuaFunction luaFun = Lua.LuaManager.Instance.GetLuaFunction("FightWindowManager");
            if (null != luaFun)
            {
                LuaInterface.LuaResult luaResult = luaFun.CallFunc("GetJobTypeMap");
                LuaInterface.LuaTable table = luaResult.GetObject() as LuaInterface.LuaTable;
                if (null != table)
                {
                    LuaInterface.LuaFunction func = table.GetFunction("GetHasSecondSkillPage");
                    if (null != func)
                    {
                        hasSecondSkillPage = func.CallFunc().GetBoolean();
                    }
                }
            }
            IsSkillTrialWindow = false;
            // Battle types 400 and 500 leave the skill buttons as they are. Type 6 hides them only
            // without a second skill page. Every other type hides them.
            switch (Game.Instance.CurrentBattleType)
            {
                case 400 :
                case 500 :
                    {
                        break;
                    }
                case 6 :
                    {
                        if (!hasSecondSkillPage)
                            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
                        break;
                    }
                default :
                    {
                        UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
                        break;
                    }
            }
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().SetAutoHide(true);
            HostPlayerController.SetSkillEnable(false);
        }
        protected override void _OnLoadImpl()
        {
            GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawn);
            // Battle type 100 skips the counter subscriptions. _OnDisposeImpl repeats the same
            // check, so the pairs match only if CurrentBattleType is unchanged between load and
            // dispose.
            if (Game.Instance.CurrentBattleType != 100)
            {
                GameEventManager.Instance.SubscribeEvent(GameEvents.StageRemainMonsterCountChanged, _OnMonsterRemainCountChanged);
                GameEventManager.Instance.SubscribeEvent(GameEvents.NamedCounterChanged, _OnNamedCounterChanged);
            }

            _host = PlayerManager.Instance.GetHostPlayer();
            if (null != _window)
            {
                _window.SetChaseMonsterCount(0);
            }
        }
        protected override void _OnDisposeImpl()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawn);
            if (Game.Instance.CurrentBattleType != 100)
            {
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.StageRemainMonsterCountChanged, _OnMonsterRemainCountChanged);
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.NamedCounterChanged,  _OnNamedCounterChanged);
            }

            // Clearing _Target goes through its setter, which detaches the rebuild handler but
            // only flags the MonsterDead subscription for removal on a later Tick.
            _host = null;
            _Target = null;
        }

        #endregion

        #region 外部接口

        public void DisablePauseButton()
        {
            if (null != _window)
            {
                _window.DisablePauseButton();
            }
        }

        public void SetChaseMonsterCount(int count)
        {
            if (null != _window)
            {
                _window.SetChaseMonsterCount(count);
            }
        }
        public void UpdateChaseMonsterStatus(int index, ChaseMonsterStatus status)
        {
            if (null != _window)
            {
                // The window takes status before index, the reverse of this method's parameters.
                _window.UpdateChaseMonsterStatus(status, index);
            }
        }

        public void UpdateWorldBossRank(WorldBossRankInfoContainer container)
        {
            if (null != _window)
            {
                _window.UpdateWorldBossRank(container);
            }
        }

        public void UpdateWorldBossGuildRank(WorldBossRankInfoContainer container)
        {
            if (null != _window)
            {
                _window.UpdateWorldBossGuildRank(container);
            }
        }

        /// <summary>
        /// Write-only. The value is lost if no window exists when it is set.
        /// </summary>
        public bool IsSkillTrialWindow
        {
            set
            {
                if (null != _window)
                {
                    _window.IsSkillTrialWindow = value;
                }
            }
        }
		
		public bool CanAutoDrinkPotion()
		{
			// False whenever the window is missing or hidden, whatever the window itself would
			// answer.
			return null != _window && _window.Visible && _window.CanAutoDrinkPotion();
		}
		
		public void AutoDrinkPotion()
		{
			if (null != _window && _window.Visible)
			{
				_window.AutoDrinkPotion();
			}
		}

        /// <summary>
        /// Order matters. The deferred MonsterDead unsubscribe, which can hide the target bar, runs
        /// first. Then the damage collected since the last Tick picks the target, and only then are
        /// both health bars refreshed, so they draw the target chosen this frame.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_needUnsubscribeDeadEvent)
            {
                _UnsubscribeDeadEvent();
            }

            _UpdateTarget();
            _UpdateHostPlayerBloodBar();
            _UpdateTargetBloodBar();
            _UpdateStageTime();
            _UpdateWindow(deltaTime);
        }
        public void BackToMainCity()
        {
            GameStageManager.Instance.RequestCompleteCurrentStage(true);
        }

        public void SetWorldBossWeakDuration(float duration, int reviveTimes)
        {
            if (_window != null)
            {
                _window.SetWorldBossWeakDuration(duration, reviveTimes);
            }
        }

        public void SetWorldBossTimeLeft(float value)
        {
            if (_window != null)
            {
                _window.SetWorldBossTimeLeft(value);
            }
        }

        #endregion
        /// <summary>
        /// The target goes through the _Target setter, so event hookups follow it. Name, level and
        /// bar colour are refreshed only for BOSS and Monster types; other types get a visible bar
        /// with whatever name was shown before.
        /// </summary>
        private void _ShowTargetBloodBar(Monster target)
        {
            _Target = target;

            _ShowTargetBloodBar(_Target != null);
            if (null != target)
            {

                if (target.npc.TemplateData.attribute.MonsterType == MonsterType.BOSS ||
                    target.npc.TemplateData.attribute.MonsterType == MonsterType.Monster)
                {       // 0 表示普通的怪物
                    NPCTemplate npc = target.npc.TemplateData;
                    int level = target.npc.Level;

                    // The level shown defaults to the NPC's own level and is overridden by the
                    // template's dynamic-attribute mode. With map-workshop attributes and
                    // CurrentLevel 4, for example, the displayed level is 5.
                    DynamicAttributeEnableType enableType = npc.mapWorkshopAttr.dynamicAttributeType;
                    if (DynamicAttributeEnableType.EnableMapworkshopAttribute == enableType)
                    {
                        // 魔鬼围城怪物等级特殊处理
                        level = GameStageManager.Instance.CurrentLevel + 1;
                    }
                    else if (DynamicAttributeEnableType.EnableTowerBattleBaseAttribute == enableType)
                    {
                        // The tower template is keyed by GameStageManager's CurrentLevel. If none
                        // is found, the NPC level stays.
                        var towerData = MetadataManager.Instance.GetTemplate<TowerBattleBaseTemplate>(GameStageManager.Instance.CurrentLevel);
                        if (towerData != null)
                        {
                            level = towerData.level;
                        }
                    }
                    else if(DynamicAttributeEnableType.EnableMapWorkTowerAttribute == enableType)
                    {
                        // This branch reads ClientStageManager's CurrentLevel, not
                        // GameStageManager's, and keeps the NPC level when no storey template
                        // exists.
                        MapTowerStoreyTemplate data = MetadataManager.Instance.GetTemplate<MapTowerStoreyTemplate>(ClientStageManager.Instance.CurrentLevel);
                        if (data != null)
                            level = data.monsterLevel;
                    }
                    else if(DynamicAttributeEnableType.EnableDailyActivityAttribute == enableType)
                    {
                        level = PlayerManager.Instance.GetHostPlayer().Level;
                    }

                    string name = (string)target.npc.TemplateData.present.Name;
                    // The affix text is comma-joined, or empty when the monster has no affixes.
                    string affix = GenerateAffix(target);
                    _SetTargetName (level, name, affix);

                    //根据目标判断血条用红色还是绿色
                    if (_window != null)
                        _window.SetTargetBloodBarCamp(EffectData.IsEnemy (target.Camp, PlayerManager.Instance.GetHostPlayer().Camp));
                }
            }
        }

        private void _SetHostPlayerHP(float value)
        {
            if (null != _window)
            {
                _window.SetHostPlayerHP(value);
            }
        }
        private void _SetHostPlayerLevel(int level)
        {
            if (null != _window)
            {
                _window.SetRoleLevel(level);
            }
        }
        private void _SetHostPlayerName(string name)
        {
            if (null != _window)
            {
                _window.SetRoleName(name);
            }
        }

        private void _ShowTargetBloodBar(bool isShow)
        {
            if (null != _window)
            {
                _window.ShowBossHP(isShow);
            }
        }
        private void _SetTargetHP(float value)
        {
            if (null != _window)
            {
                _window.SetBossHP(value);
            }
        }
        private void _SetTargetName(int level, string name, string affix)
        {
            if (null != _window)
            {
                _window.SetBossName(level, name, affix);
            }
        }

        private void _UpdateWindow(float deltaTime)
        {
            if (null != _window)
            {
                _window.Tick(deltaTime);
            }
        }
        private void _UpdateStageTime()
        {
            if (StageCountdownTimer.TimeLeft >= 0.0f)
            {
                // Rounds up, so 9.2 seconds left shows as 10 until it reaches 9.0. The string is
                // rebuilt only when this whole-second value changes.
                Int32 currentTimeLeft = UnityEngine.Mathf.CeilToInt(StageCountdownTimer.TimeLeft);
                if (_currentTimeLeft != currentTimeLeft)
                {
                    _currentTimeLeft = currentTimeLeft;
                    if(null != _window)
                    {
                        _window.UpdateTimeLeft(UIUtility.Time2String(_currentTimeLeft));
                    }
                }
                if(null != _window)
                {
                    // The warning effect runs only while the timer is running, not expired, and at
                    // 10 seconds or less. The property is written only when it changes.
                    Boolean timeLeftEffectEnabled = !StageCountdownTimer.Expired && StageCountdownTimer.Running && StageCountdownTimer.TimeLeft <= 10.0f;
                    if(timeLeftEffectEnabled != _window.TimeLeftEffectEnabled)
                    {
                        _window.TimeLeftEffectEnabled = timeLeftEffectEnabled;
                    }
                }
            }
            else
            {
                // Rounds down, so 65.7 seconds played shows as 65.
                Int32 currentTimeElapsed = UnityEngine.Mathf.FloorToInt(GameStageUtility.PlayTime);
                if (_currentTimeElapsed != currentTimeElapsed)
                {
                    _currentTimeElapsed = currentTimeElapsed;
                    if (null != _window)
                    {
                        _window.UpdateTimeElapsed(UIUtility.Time2String(_currentTimeElapsed));
                    }
                }
            }
        }

        /// <summary>
        /// Passes the event's remaining name, remaining count and total straight to the window.
        /// Only subscribed when the battle type is not 100.
        /// </summary>
        private void _OnMonsterRemainCountChanged(GameEventArgs args)
        {
            StageRemainMonsterCountChangedEvent e = args as StageRemainMonsterCountChangedEvent;
            if(null != _window)
            {
                _window.UpdateMonsterLeft(e.RemainMonsterName, e.RemainCount, e.TotalCount);
            }
        }
        /// <summary>
        /// Only the two wave counters are handled. Any other counter name is ignored.
        /// </summary>
        private void _OnNamedCounterChanged(GameEventArgs args)
        {
            NamedCounterChangedEvent e = args as NamedCounterChangedEvent;
            if (e.CounterName == GameStageManager.NamedCounter.MonsterWaveLeft)
            {
                if (null != _window)
                {
                    _window.UpdateMonsterWaveLeft(e.NewCount);
                }
            }
            else if (e.CounterName == GameStageManager.NamedCounter.MonsterWaveTotal)
            {
                if (null != _window)
                {
                    _window.UpdateMonsterWaveTotal(e.NewCount);
                }
            }
        }

        /// <summary>
        /// The bar takes a fraction: 250 of 1000 HP gives 0.25.
        /// </summary>
        private void _UpdateHostPlayerBloodBar()
        {
            RangeAttributeVariable hp = _host.GetCharacterData().HealthPoint;
            _SetHostPlayerHP(hp.Value / hp.Max);
        }

        private void _UpdateTargetBloodBar()
        {
            // The target bar keeps its last value while the target has no ClientCharacter.
            if (_Target != null && _Target.ClientCharacter != null)
            {
                RangeAttributeVariable hp = _Target.ClientCharacter.GetCharacterData().HealthPoint;
                _SetTargetHP(hp.Value / hp.Max);
            }
        }

        /// <summary>
        /// The bar is hidden only if the handler was actually subscribed. The pending flag is
        /// cleared either way.
        /// </summary>
        private void _UnsubscribeDeadEvent()
        {
            if (_subscribedEvent)
            {
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
                _subscribedEvent = false;

                _ShowTargetBloodBar(false);
            }
            _needUnsubscribeDeadEvent = false;
        }
        /// <summary>
        /// Clearing the pending flag here means a target cleared and then replaced before the next
        /// Tick keeps its MonsterDead subscription.
        /// </summary>
        private void _SubscribeDeadEvent()
        {
            if (!_subscribedEvent)
            {
                GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
                _subscribedEvent = true;
            }
            _needUnsubscribeDeadEvent = false;
        }

        private void _OnTargetDataRebuilt(Character.Character npc)
        {
            // Looks the rebuilt character up again and reapplies it. The setter ignores the same
            // monster, but the name, level and colour refresh still runs.
            Monster monster = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(npc.ID) as Monster;
            if(monster != null)
            {
                _ShowTargetBloodBar(monster);
            }
        }

        /// <summary>
        /// 玩家受到攻击或造成攻击
        /// </summary>
        /// <param name="args"></param>
        private void _OnHpChanged(GameEventArgs args)
        {
            HpChangedEvent e = args as HpChangedEvent;
            
            // While no target is held, a high-value monster that hits the host becomes the target
            // at once, bypassing the per-frame selection.
            if (e.IsDamage && e.ReceiverID == _host.ID && _Target == null)
            {   // 玩家收到攻击
                Monster monster = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(e.CasterID) as Monster;
                if (IsHighValueMonster(monster))
                {
                    _ShowTargetBloodBar(monster);
                    return;
                }
            }

            // Damage dealt by the host only records the receiver. _UpdateTarget chooses among them
            // on the next Tick.
            if (e.IsDamage && e.CasterID == _host.ID)
            {   // 玩家发出技能或攻击
                Monster monster = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(e.ReceiverID) as Monster;
                if (IsHighValueMonster(monster))
                {
                    _currentFrameDamageReceivers.Add(monster.ID);
                }
                return;
            }
        }

        /// <summary>
        /// 怪物创建
        /// </summary>
        /// <param name="args"></param>
        private void _OnMonsterSpawn(GameEventArgs args)
        {
            MonsterSpawnEvent e = args as MonsterSpawnEvent;
            Monster monster = e.Monster;

            //只针对boss，当前没有目标时显示其血条。
            if ((_Target == null) && e.Spawned && monster != null && monster.npc.TemplateData.attribute.MonsterType == MonsterType.BOSS)
            {
                _ShowTargetBloodBar(monster);
            }
        }

        /// <summary>
        /// 怪物死亡
        /// </summary>
        /// <param name="args"></param>
        private void _OnMonsterDead(GameEventArgs args)
        {
            MonsterDeadEvent e = args as MonsterDeadEvent;
            // Clearing the target here sets the pending-unsubscribe flag. The next Tick removes
            // this handler and hides the bar, so the handler is not removed inside its own
            // invocation.
            if (_Target != null && _Target.ID == e.MonsterID)
            {
                _Target = null;
            }
        }

        /// <summary>
        /// 每帧开始处理一次目标，因为_Target按照事件回调可能每帧多次，如果每次都更新目标，目标可能在血条上跳动
        /// </summary>
        private void _UpdateTarget()
        {
            // The current target is kept if it was hit since the last Tick and is still alive.
            // Otherwise the first living receiver in HashSet enumeration order, which is
            // unspecified, replaces it. If none is alive, the target stays unchanged. For example,
            // if targets 7 and 12 were both hit, 7 stays. If only 12 and 15 were hit, the alive
            // one met first is chosen. The set is emptied either way.
            if(_currentFrameDamageReceivers.Count > 0)
            {
                if(null == _Target ||
                   !_currentFrameDamageReceivers.Contains(_Target.ID) ||
                   !_CheckTargetVaild(_Target))
                {
                    foreach(var receiverID in _currentFrameDamageReceivers)
                    {
                        Monster receiver = ClientStageUnitManager.Instance.GetStageUnit(UnitType.MONSTER, receiverID) as Monster;
                        if(_CheckTargetVaild(receiver))
                        {
                            _ShowTargetBloodBar(receiver);
                            break;
                        }
                    }
                }

                _currentFrameDamageReceivers.Clear();
            }
        }

        private bool _CheckTargetVaild(Monster target)
        {
            // A target is valid only if it exists and its HP is above zero.
            return (null != target) && (target.npc.GetCharacterData().HealthPoint.Value > 0.0f);
        }

        /// <summary>
        /// Moves the rebuild handler from the old npc to the new one. A non-null target subscribes
        /// to MonsterDead at once, while clearing only sets a flag for Tick.
        /// </summary>
        private void _OnTargetChanged(Monster oldMonster, Monster newMonster)
        {

            if (oldMonster != null && oldMonster.npc != null)
                oldMonster.npc.OnRebuildCharacterData -= _OnTargetDataRebuilt;
            if (newMonster != null && newMonster.npc != null)
                newMonster.npc.OnRebuildCharacterData += _OnTargetDataRebuilt;
            if (__target != null)
            {
                _SubscribeDeadEvent();
            }
            else
            {
                _needUnsubscribeDeadEvent = true;
            }
        }

        /// <summary>
        /// High value means not yet recorded as dead and either a BOSS, or a normal Monster with at
        /// least one affix. Null returns false.
        /// </summary>
        public static bool IsHighValueMonster(Monster monster)
        {
            if (monster != null && !GameStageUnitManager.Instance.IsDeadMonster(monster.ID))
            {
                if (monster.npc.TemplateData.attribute.MonsterType == MonsterType.BOSS ||
                    (monster.npc.TemplateData.attribute.MonsterType == MonsterType.Monster && monster.npc.TemplateData.attribute.AffixCount > 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins each affix template's text with commas, then trims the final comma. Texts A and B
        /// give "A,B", and no affix IDs give an empty string.
        /// </summary>
        public static String GenerateAffix(Monster target)
        {
            if (target.AffixIDs.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < target.AffixIDs.Length; i++)
                {
                    int affixID = target.AffixIDs[i];
                    AffixTemplate affix = MetadataManager.Instance.GetTemplate<AffixTemplate>(affixID);
                    sb.Append(affix.text);
                    sb.Append(',');
                }
                return sb.ToString(0, sb.Length - 1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Assigning the same monster returns early, so handlers are never attached twice. Every
        /// real change runs _OnTargetChanged.
        /// </summary>
        private Monster _Target
        {
            get
            {
                return __target;
            }
            set
            {
                if (__target == value)
                {
                    return;
                }
                Monster oldMonster = __target;
                __target = value;
                _OnTargetChanged(oldMonster, __target);
            }
        }
        /// <summary>
        /// Set when the target becomes null. The next Tick, or a new target, clears it.
        /// </summary>
        private bool _needUnsubscribeDeadEvent = false;
        private Monster __target = null;
        private HostPlayer _host = null;
        /// <summary>
        /// IDs of high-value monsters the host damaged since the last Tick. The HashSet removes
        /// duplicate hits.
        /// </summary>
        private HashSet<int> _currentFrameDamageReceivers = null;
        /// <summary>
        /// Tracks whether _OnMonsterDead is currently subscribed, so subscribe and unsubscribe each
        /// happen once.
        /// </summary>
        private Boolean _subscribedEvent = false;
        /// <summary>
        /// Whole-second values last sent to the window, used to skip unchanged text updates.
        /// </summary>
        private Int32 _currentTimeElapsed;
        private Int32 _currentTimeLeft;
    }
}
