/*
 * Runs the battle HUD. On initialise it looks up its NGUI controls by layout path; on show it
 * subscribes to potion, stage and kill events; an outside caller drives it each frame through
 * Tick, which advances the low-HP effect, the potion button, the world-boss revive countdown and
 * the spell items in that order. The potion logic checks remaining count, a config HP threshold,
 * its own cooldown counter and the host player's current skill state before drinking through
 * PotionManager and casting the potion's skill. The world-boss logic turns a weak duration into a
 * diamond revive price that drops one step every ten seconds, and fills two ranking boards. Public
 * setters push HP, boss name, timers, monster counters and chase icons into labels, and the pause
 * and skill-grid windows are reached through Lua functions. Initialise/Dispose and Show/Hide are
 * paired so that most subscriptions added in one are removed in the other.
 */
using System;
using System.Collections.Generic;
using Client.BattleFSM;
using Client.Character;
using Client.GameEvent;
using Client.GameFSM;
using Client.Stages;
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.Skill;
using Unique.StageUnits;
using Unique.UIEngine;
using Unique.Web;
using UnityEngine;
using Client.UI.Controller;
using LuaInterface;
using FSMStateType = Client.Character.FSMStateType;

namespace Client.UI.Window
{
    /// <summary>
    /// Acts as a plugin of ClientSkillButtonMask for the virtual joystick's ignore-axis check,
    /// answering from the potion click-mask area. It is also registered with
    /// PassiveSkillEventDispatcher so spell passive events can animate the three spell items.
    /// </summary>
    public class UIFightWindow : UIWindow<UIFightWindow, UIFightController>, VirtualJoystick.IIgnoreAxisRegionChecker,
        IPassiveSkillEventListener
    {
        #region Potion

        /// <summary>
        /// Fraction of max HP below which drinking is allowed, read from ClientConfig.potion. With
        /// 0.5, a player at 300/1000 HP (0.3) may drink and one at 600/1000 (0.6) may not.
        /// </summary>
        private float _playerHPLimit;

        /// <summary>
        /// Texture path shown on the potion button when no potion remains; it is loaded only if the
        /// button has no texture yet.
        /// </summary>
        private string _defaultPotionTexture;

        /// <summary>
        /// Created with an infinite limit in the constructor, forced to its exceeded state in
        /// _ShowPotion, and given the potion skill's CoolTime after each drink. While it is not
        /// exceeded, clicks are refused and _TickPotion draws the cooldown fill.
        /// </summary>
        private Counter _coolDownTimer;

        private HostPlayer _hostPlayer;

        /// <summary>
        /// ID of the potion whose skill is cached in _nextPotionSkill. It is reset to 0 after each
        /// drink so the next tick outside cooldown sees a mismatch with PotionManager's next ID and
        /// rebuilds the skill.
        /// </summary>
        private int _nextPotionID;

        /// <summary>
        /// Skill built from the cached potion template's param1. It stays null until
        /// _RefreshPotionSkill accepts an active-use HP drop item, and _CanCastSkill treats null as
        /// not castable.
        /// </summary>
        private Skill _nextPotionSkill;

        private Transform _potionRoot;
        private UILabel _potionCountLabel;
        private UISprite _potionCoolDownSprite;

        private UITextureDisplay _potionTextureDisplay;

        /// <summary>
        /// Hint texts filled by _Locale. They stay null if UIFightWindowLocaleConfig is missing.
        /// </summary>
        private string _potionFullText;
        private string _potionDisableText;
        private string _potionNoCountText;

        /// <summary>
        /// All four conditions must hold. Because &amp;&amp; short-circuits, a null cached skill
        /// only reaches _CanCastSkill when count, HP and cooldown already pass, and it then yields
        /// false.
        /// </summary>
        public bool CanAutoDrinkPotion()
        {
            return (_HasDrinkCount() && _SatisfyHPLimit() && _coolDownTimer.IsExceed() && _CanCastSkill(_nextPotionSkill));
        }

        /// <summary>
        /// Follows the same drink sequence as the potion button, minus the hint messages. The skill
        /// is cast only if PotionManager.DrinkPotion succeeds, so a failed drink leaves count,
        /// cooldown and the cached skill untouched.
        /// </summary>
        public void AutoDrinkPotion()
        {
            if (CanAutoDrinkPotion())
            {
                if (PotionManager.Instance.DrinkPotion())
                {
                    _hostPlayer.CastSkill(_nextPotionSkill.ID);
                    // The icon and count are refreshed before the cached skill is cleared, because
                    // the next skill is rebuilt later by _TickPotion once the cooldown ends.
                    _RefreshPotion();
                    // Starts the cooldown with this skill's CoolTime as the new limit. From here
                    // until it is exceeded, _TickPotion stays in its cooldown branch.
                    _coolDownTimer.Redefine(_nextPotionSkill.CoolTime);
                    _nextPotionID = 0;
                    _nextPotionSkill = null;
                }
            }
        }

        /// <summary>
        /// Runs in two modes. During cooldown it advances the counter and shows the remaining
        /// fraction as a fill. After cooldown it keeps the cached potion skill in step with
        /// PotionManager and shows a full overlay whenever that skill cannot be cast right now.
        /// </summary>
        private void _TickPotion(float deltaTime)
        {
            if (_coolDownTimer.IsNotExceed())
            {
                // A true result from Increase triggers a refresh of the icon and count label.
                if (_coolDownTimer.Increase(deltaTime))
                {
                    _RefreshPotion();
                }
                // The overlay covers the part of the cooldown still left. At 30% of the way
                // through, CurrentNormalized is 0.3 and the fill is 0.7.
                _SetCooldownAmount(1.0f - _coolDownTimer.CurrentNormalized);
            }
            else
            {
                // Rebuilding only when the manager's next potion ID changes avoids creating a new
                // Skill on every frame.
                if (_nextPotionID != PotionManager.Instance.GetNextPotionID())
                {
                    _RefreshPotionSkill();
                }
                if (_nextPotionSkill != null)
                {
                    // 0 clears the overlay when the potion could be drunk now; 1 covers the button
                    // fully while, for example, the player is in a non-interruptible cast.
                    float amount = _CanCastSkill(_nextPotionSkill) ? 0.0f : 1.0f;
                    _potionCoolDownSprite.SetSpriteFillAmountEx(amount);
                }
            }
        }

        private void _SetCooldownAmount(float amount)
        {
            _potionCoolDownSprite.SetSpriteFillAmountEx(amount);
        }

        /// <summary>
        /// Resolves the potion controls under the potion root. If the root is missing it logs and
        /// returns early, leaving the label, fill sprite and texture display null.
        /// </summary>
        private void _InitPotion()
        {
            _potionRoot = _GetControlByResourceID<Transform>(Layout.Transform_Potion_Root);
            if (null == _potionRoot)
            {
                Console.Error.WriteLine("Unable to initialize potion.cannot find layout='{0}'.", Layout.Transform_Potion_Root);
                return;
            }
            _potionCountLabel = _GetControlByResourceID<UILabel>(Layout.Label_Item_Number, _potionRoot);
            _potionCoolDownSprite = _GetControlByResourceID<UISprite>(Layout.Sprite_Item_CoolDownSprite, _potionRoot);

            UITexture potionTexture = _GetControlByResourceID<UITexture>(Layout.Texture_Potion_Item, _potionRoot);
            // The texture wrapper is created only when the icon texture exists, so
            // _potionTextureDisplay may stay null.
            if (null != potionTexture)
            {
                _potionTextureDisplay = new UITextureDisplay(potionTexture);
            }
        }

        /// <summary>
        /// Disposal only needs the hide-time cleanup: event removal and clearing the loaded
        /// texture.
        /// </summary>
        private void _DisposePotion()
        {
            _HidePotion();
        }

        /// <summary>
        /// Order matters. Subscriptions and the host player come first, the cached skill is
        /// cleared, the root is hidden for group battles, config values are loaded, the timer is
        /// forced to exceeded so a potion is usable at once, and only then is the icon refreshed.
        /// </summary>
        private void _ShowPotion()
        {
            PotionManager.Instance.OnPickupDroppedPotion += _OnPickupDroppedPotion;
            GameEventManager.Instance.SubscribeEvent(GameEvents.GameStageStateChanged, _OnGameStageStateChanged);
            _hostPlayer = PlayerManager.Instance.GetHostPlayer();
            _nextPotionID = 0;
            _nextPotionSkill = null;
            var stageType = GameStageManager.Instance.CurrentStageType;
            // In a group battle stage the whole potion root is hidden; every other stage type
            // shows it.
            bool bActive = Client.Stages.ClientStageType.Groupbattle != stageType;
            _potionRoot.SetActiveEx(bActive);
            _ResetGeneralData();
            // Without this the counter would keep its infinite or previous limit and the button
            // would look permanently cooling down.
            _ResetCoolDownTimer();
            _SetCooldownAmount(0);
            _RefreshPotion();
        }

        /// <summary>
        /// Called from both _OnHideImpl and _DisposePotion. It detaches the pickup and stage-change
        /// handlers and clears the loaded icon texture.
        /// </summary>
        private void _HidePotion()
        {
            PotionManager.Instance.OnPickupDroppedPotion -= _OnPickupDroppedPotion;
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.GameStageStateChanged, _OnGameStageStateChanged);
            if (_potionTextureDisplay != null)
            {
                _potionTextureDisplay.Clear();
            }
        }

        /// <summary>
        /// Copies the HP threshold and default icon path from ClientConfig. If the config or its
        /// potion section is missing, the previous values (initially 0 and null) remain.
        /// </summary>
        private void _ResetGeneralData()
        {
            ClientConfig cfg = MetadataManager.Instance.GetConfig<ClientConfig>();
            if (cfg != null)
            {
                ClientConfig.PotionConfig posionConfig = cfg.potion;
                if (posionConfig != null)
                {
                    _playerHPLimit = posionConfig.HPLimit;
                    _defaultPotionTexture = posionConfig.DefaultIconAtlasPath;
                }
            }
        }

        private void _ResetCoolDownTimer()
        {
            _coolDownTimer.Exceed();
        }

        /// <summary>
        /// With no potions left, the count label is blanked and the default icon is loaded only if
        /// nothing is loaded yet, so the last potion's icon stays visible. Otherwise the icon comes
        /// from the next potion's item template and the label shows RemainDrinkCount.
        /// </summary>
        private void _RefreshPotion()
        {
            if (!_HasDrinkCount())
            {
                if (string.IsNullOrEmpty(_potionTextureDisplay.GetTextureName()))
                {
                    _potionTextureDisplay.LoadEx(_defaultPotionTexture);
                }
                _potionCountLabel.SetTextEx("");
                return;
            }

            int nextPotionID = PotionManager.Instance.GetNextPotionID();
            ItemBaseTemplate template = ItemBaseTemplate.GetTemplate(nextPotionID);
            _potionTextureDisplay.LoadEx(template);
            _potionCountLabel.SetTextEx(PotionManager.Instance.RemainDrinkCount.ToString());
        }

        /// <summary>
        /// The order of checks decides which hint appears. No potions gives the no-count text.
        /// Cooling down, or a skill that cannot be cast, gives the disabled text. HP not below the
        /// threshold gives the full text. Only when all checks pass is the potion drunk and its
        /// skill cast, as in AutoDrinkPotion.
        /// </summary>
        private void _OnClickPotionButton(GameObject go)
        {
            if (null != go)
            {
                if (!_HasDrinkCount())
                {
                    MessageHint.Show(_potionNoCountText);
                    return;
                }
                // A null cached skill also lands here, because _CanCastSkill(null) is false.
                if (_coolDownTimer.IsNotExceed() || !_CanCastSkill(_nextPotionSkill))
                {
                    MessageHint.Show(_potionDisableText);
                    return;
                }
                if (_SatisfyHPLimit())
                {
                    if (_CanCastSkill(_nextPotionSkill))
                    {
                        if (PotionManager.Instance.DrinkPotion())
                        {
                            _hostPlayer.CastSkill(_nextPotionSkill.ID);
                            _RefreshPotion();
                            _coolDownTimer.Redefine(_nextPotionSkill.CoolTime);
                            _nextPotionID = 0;
                            _nextPotionSkill = null;
                        }
                    }
                }
                else
                {
                    MessageHint.Show(_potionFullText);
                }
            }
        }

        private bool _HasDrinkCount()
        {
            return PotionManager.Instance.RemainDrinkCount > 0;
        }

        /// <summary>
        /// Requires HP strictly between zero and the threshold. A dead player (0 HP) fails, as does
        /// one exactly at the limit: 500/1000 with limit 0.5 gives 0.5, which is not below 0.5.
        /// </summary>
        private bool _SatisfyHPLimit()
        {
            if (_hostPlayer != null)
            {
                RangeAttributeVariable healthPoint = _hostPlayer.GetCharacterData().HealthPoint;
                float healthPercent = healthPoint.Value / healthPoint.Max;
                if (healthPercent > 0.0f && healthPercent < _playerHPLimit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts the next potion only if it is a PropsItemTemplate with the HP drop sub type and
        /// active use type; its param1 is used as the skill ID. Any other item leaves the cache
        /// unchanged, so the ID mismatch remains and the check repeats every tick.
        /// </summary>
        private void _RefreshPotionSkill()
        {
            int nextPotionID = PotionManager.Instance.GetNextPotionID();
            PropsItemTemplate propsItemTemplate = ItemBaseTemplate.GetTemplate(nextPotionID) as PropsItemTemplate;
            if (_hostPlayer != null && propsItemTemplate != null)
            {
                if (propsItemTemplate.sub_type == (int)HpDropItemSubType.DropHpItem &&
                    propsItemTemplate.use_type == (int)ItemUseType.UseActive)
                {
                    _nextPotionID = propsItemTemplate.id;
                    _nextPotionSkill = _hostPlayer.GetSkillProcessor().CreateSkill(propsItemTemplate.param1);
                }
            }
        }

        /// <summary>
        /// Picking up a potion changes the remaining count, so the icon and count label are
        /// redrawn.
        /// </summary>
        private void _OnPickupDroppedPotion(int itemId, int itemCount)
        {
            _RefreshPotion();
        }

        /// <summary>
        /// Any stage state change hides the potion root; it is shown again only by the next
        /// _ShowPotion.
        /// </summary>
        private void _OnGameStageStateChanged(GameEventArgs args)
        {
            if (null != _potionRoot)
            {
                _potionRoot.SetActiveEx(false);
            }
        }

        /// <summary>
        /// First applies general checks: a host player exists, the skill is not cooling or
        /// effecting, and the host accepts the cast requirement. Then, outside the Attack state and
        /// only while another skill is effecting, the CastSkill and ChargeSkill states get their
        /// own rules. Any other state passes once the general checks pass.
        /// </summary>
        private bool _CanCastSkill(Skill skill)
        {
            if (_hostPlayer == null ||
                skill == null ||
                skill.IsCooling ||
                skill.IsEffecting ||
                _hostPlayer.CastSkillRequirement(skill) != CastSkillRequirementResult.Accept)
            {
                return false;
            }

            FSMStateType fsmStateType = _hostPlayer.GetFSMState();
            if (fsmStateType != FSMStateType.Attack)
            {
                Skill currentSkill;
                bool isLoopEnd;
                if (_hostPlayer.GetEffectingSkill(out currentSkill, out isLoopEnd))
                {
                    switch (fsmStateType)
                    {
                        case FSMStateType.CastSkill:
                            if (!_CanCastSkill_CastSkillState(skill, currentSkill, isLoopEnd))
                            {
                                return false;
                            }
                            break;
                        case FSMStateType.ChargeSkill:
                            if (!_CanCastSkill_ChargeSkillState(skill, currentSkill))
                            {
                                return false;
                            }
                            break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For a looping current skill the new skill is allowed only before the loop has ended, and
        /// then only if the helper allows it. A non-looping current skill goes straight to the
        /// helper. A null on either side allows the cast.
        /// </summary>
        private static bool _CanCastSkill_CastSkillState(Skill skill, Skill currentSkill, bool isLoopEnd)
        {
            if (skill != null && currentSkill != null)
            {
                if (currentSkill.IsLoop)
                {
                    return !isLoopEnd && _CanCastSkillHelper(skill, currentSkill);
                }
                else
                {
                    return _CanCastSkillHelper(skill, currentSkill);
                }
            }
            return true;
        }

        /// <summary>
        /// While charging, only a skill with the same ID as the charging one passes; any other
        /// skill is refused.
        /// </summary>
        private static bool _CanCastSkill_ChargeSkillState(Skill skill, Skill currentSkill)
        {
            if (skill != null && currentSkill != null && currentSkill.ID != skill.ID)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Decides whether the effecting skill may be cut short. A loop skill defers to
        /// CanInterrupt. A skill with EffectiveTime below 0.8 always yields. Otherwise a skill
        /// still effecting defers to CanInterrupt, and one that has stopped effecting yields.
        /// </summary>
        private static bool _CanCastSkillHelper(Skill skill, Skill currentSkill)
        {
            if (currentSkill != null)
            {
                if (currentSkill.IsLoop)
                {
                    return currentSkill.CanInterrupt();
                }
                if (currentSkill.EffectiveTime < 0.8f)
                {
                    return true;
                }
                //正在施法,只有可中断的技能才能interrupt
                if (currentSkill.IsEffecting)
                {
                    return currentSkill.CanInterrupt();
                }
            }
            return true;
        }

        #endregion Potion

        #region spells

        /// <summary>
        /// Registers for passive skill events, wraps the three anchors under
        /// dynamic_top_panel/SpellSkillItem, and rebinds the items whenever the host character data
        /// is rebuilt. _ResetItems then assigns the equipped spell passives.
        /// </summary>
        private void _InitSpellItems()
        {
            PassiveSkillEventDispatcher.Instance.Register(this);
            Transform spellItemRoot = _transform.DeepFindEx("dynamic_top_panel/SpellSkillItem");
            // The fixed count of three must match both spelltrans and the length of the equipped
            // spell passive array read in _ResetItems.
            for (int i = 0; i < 3; ++i)
            {
                Transform target = spellItemRoot.Find(spelltrans[i]);
                UIBattleSpellItem spellItem = new UIBattleSpellItem(target);
                spellItemList.Add(spellItem);
            }
            PlayerManager.Instance.GetHostPlayer().OnRebuildCharacterData += UIFightWindow_OnRebuildCharacterData;
            _ResetItems();
        }

        /// <summary>
        /// Rebuilt character data may carry different equipped spell passives, so every slot is
        /// rebound.
        /// </summary>
        void UIFightWindow_OnRebuildCharacterData(Client.Character.Character obj)
        {
            _ResetItems();
        }

        /// <summary>
        /// Undoes _InitSpellItems in reverse: the rebuild handler is removed, each item is cleared,
        /// then the list is emptied and the window unregisters from the dispatcher.
        /// </summary>
        private void _DisposeSpellItems()
        {
            PlayerManager.Instance.GetHostPlayer().OnRebuildCharacterData -= UIFightWindow_OnRebuildCharacterData;
            for (int i = 0; i < spellItemList.Count; ++i)
            {
                UIBattleSpellItem item = spellItemList[i];
                item.Clear();
            }
            spellItemList.Clear();
            PassiveSkillEventDispatcher.Instance.Unregister(this);
        }

        /// <summary>
        /// Slot i takes the i-th equipped spell passive skill ID and is reset. The equipped array
        /// must hold at least three entries, or the index throws.
        /// </summary>
        private void _ResetItems()
        {
            int[] spellPassiveSkills = PlayerManager.Instance.GetHostPlayer().GetSkillList().GetEquippedSpellPassiveSkills();
            for (int i = 0; i < 3; ++i)
            {
                UIBattleSpellItem item = spellItemList[i];
                int passiveID = spellPassiveSkills[i];
                item.SetPassiveID(passiveID);
                item.OnPassiveReset();
            }
        }

        private void _SpellItemsTick(float deltaTime)
        {
            for (int i = 0; i < spellItemList.Count; ++i)
            {
                UIBattleSpellItem item = spellItemList[i];
                item.Tick(deltaTime);
            }
        }

        /// <summary>
        /// Holds the spell items in the same slot order as spelltrans, which _ResetItems relies on
        /// when pairing slots with equipped passives.
        /// </summary>
        private List<UIBattleSpellItem> spellItemList = new List<UIBattleSpellItem>(3);

        private string[] spelltrans = new string[3] { "Anchor_topright_SpellItem1", "Anchor_topright_SpellItem2", "Anchor_topright_SpellItem3" };

        /// <summary>
        /// Only events whose source is Spell and whose caster's AI actor is the host player unit
        /// get through. Reset and Trigger events are then forwarded to every item holding that
        /// passive ID; other event types are ignored.
        /// </summary>
        public void OnPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent)
        {
            if (PassiveCreateSource.Spell != passiveSkillEvent.CreatSource)
            {
                return;
            }

            if (passiveSkillEvent.Caster == null)
            {
                return;
            }

            TransformableStageUnit caster = passiveSkillEvent.Caster.GetSkillAIActor() as TransformableStageUnit;
            if (caster == null)
            {
                return;
            }

            if (!(caster is HostPlayerUnit))
            {
                return;
            }

            if (PassiveDispatcherType.Reset == passiveSkillEvent.Type)
            {
                _OnPassiveReset(passiveSkillEvent.ID);
            }
            else if (PassiveDispatcherType.Trigger == passiveSkillEvent.Type)
            {
                _OnPassiveTrigger(passiveSkillEvent.ID);
            }
        }

        /// <summary>
        /// Every slot with a matching passive ID is reset, so a passive equipped in two slots
        /// updates both.
        /// </summary>
        private void _OnPassiveReset(int passiveID)
        {
            for (int i = 0; i < spellItemList.Count; ++i)
            {
                UIBattleSpellItem item = spellItemList[i];
                if (item.passiveID == passiveID)
                {
                    item.OnPassiveReset();
                }
            }
        }

        private void _OnPassiveTrigger(int passiveID)
        {
            for (int i = 0; i < spellItemList.Count; ++i)
            {
                UIBattleSpellItem item = spellItemList[i];
                if (item.passiveID == passiveID)
                {
                    item.OnPassiveTrigger();
                }
            }
        }

        #endregion spells

        #region WorldBoss

        /// <summary>
        /// Seconds left in the world-boss weak state. While positive, the revive container is shown
        /// and _TickWorldBoss counts it down.
        /// </summary>
        private float _weakDuration = 0;

        /// <summary>
        /// Seconds into the current ten-second price step. Reaching 10 lowers the revive price by
        /// one step.
        /// </summary>
        private float _weakTimeElapsed = 0;

        /// <summary>
        /// UTC milliseconds of the last world-boss tick. The countdown uses wall-clock differences
        /// from it instead of the frame delta.
        /// </summary>
        private long _lastMs = 0;

        private Transform _rankContainer;

        private Transform _weakContainer;

        private UIGrid _rankGrid;

        private UIGrid _guildRankGrid;

        private RankItem[] _rankItems;

        private RankItem[] _guildRankItems;

        /// <summary>
        /// Current diamond price to revive early. It starts at step times the number of started
        /// ten-second blocks and never drops below zero.
        /// </summary>
        private int _reviveDiamondCount = 0;

        /// <summary>
        /// Diamonds per ten-second block, looked up from WorldBossReviveDiamondConfig by revive
        /// count.
        /// </summary>
        private int _reviveDiamondStep = 0;

        private UILabel _weakDurationLabel;

        private UILabel _reviveDiamondLabel;

        private UIButton _rechargeButton;

        /// <summary>
        /// Set at the end of _InitWorldBoss and cleared by _DisposeWorldBoss. It gates label writes
        /// and rank updates so nothing touches controls outside that span.
        /// </summary>
        private bool _worldBossEnable = false;

        /// <summary>
        /// Example: duration 25 and reviveCount 2. The config is asked for count 3, giving step S.
        /// The price is S * ceil(2.5) = 3S, and the phase is (10 - 25 % 10) % 10 = 5. After five
        /// more seconds the price drops to 2S with 20 seconds, two full blocks, remaining. A
        /// duration of 20 gives phase 0 and price 2S.
        /// </summary>
        public void SetWorldBossWeakDuration(float duration, int reviveCount)
        {
            _weakDuration = duration;
            _lastMs = GameTimeManager.Instance.GetCurUTCTimeMS();
            // Zero or negative durations hide the revive panel and leave the old price fields
            // unchanged.
            _weakContainer.SetActiveEx(_weakDuration > 0);

            if (_worldBossEnable)
            {
                // The time label stays blank until the first tick writes the formatted remaining
                // time.
                _weakDurationLabel.text = string.Empty;
            }

            if (!Mathf.Approximately(0, duration))
            {
                // The price lookup uses one more than the count passed in.
                ++reviveCount;
                WorldBossReviveDiamondConfig config = MetadataManager.Instance.GetConfig<WorldBossReviveDiamondConfig>();
                _reviveDiamondStep = config.calculateDiamondCount(reviveCount);
                _reviveDiamondCount = _reviveDiamondStep * Mathf.CeilToInt(duration / 10f);

                if (_worldBossEnable)
                {
                    _reviveDiamondLabel.text = _reviveDiamondCount.ToString();
                }
                // The outer % 10 maps an exact multiple of ten to phase 0 instead of 10. Without
                // it the first tick would lower the price immediately.
                _weakTimeElapsed = (10f - duration % 10f) % 10f;
            }
        }

        /// <summary>
        /// A positive duration makes the time-left container visible; which container shows depends
        /// on the chase icons. The stage countdown is initialised with the same duration either
        /// way.
        /// </summary>
        public void SetWorldBossTimeLeft(float duration)
        {
            UIStageLeftTimeVisible = duration > 0f;

            StageCountdownTimer.Initialize(duration);
        }

        /// <summary>
        /// Shows the first min(entries, 6) rows filled from the container and hides the rest. Four
        /// entries activate rows 0 to 3 and hide rows 4 and 5. The call is ignored before
        /// initialisation or after disposal.
        /// </summary>
        public void UpdateWorldBossRank(WorldBossRankInfoContainer container)
        {
            if (_worldBossEnable)
            {
                int validCount = Mathf.Min(container.Count, this._rankItems.Length);
                int index = 0;
                for (; index < validCount; index++)
                {
                    this._rankItems[index].Active = true;
                    this._rankItems[index].Update(container[index]);
                }
                for (; index < this._rankItems.Length; index++)
                {
                    this._rankItems[index].Active = false;
                }
            }
        }

        /// <summary>
        /// Same filling as UpdateWorldBossRank, over the four guild rows.
        /// </summary>
        public void UpdateWorldBossGuildRank(WorldBossRankInfoContainer container)
        {
            if (_worldBossEnable)
            {
                int validCount = Mathf.Min(container.Count, this._guildRankItems.Length);
                int index = 0;
                for (; index < validCount; index++)
                {
                    this._guildRankItems[index].Active = true;
                    this._guildRankItems[index].Update(container[index]);
                }
                for (; index < this._guildRankItems.Length; index++)
                {
                    this._guildRankItems[index].Active = false;
                }
            }
        }

        /// <summary>
        /// Wraps one ranking row, looking up its rank, name and number labels by child name under
        /// the row root.
        /// </summary>
        class RankItem
        {
            private UILabel rankLabel;
            private UILabel nameLabel;
            private UILabel numberLabel;
            private Transform root;
            public RankItem(Transform root)
            {
                this.root = root;
                this.rankLabel = root.Find("rank_label").GetComponent(typeof(UILabel)) as UILabel;
                this.nameLabel = root.Find("name_label").GetComponent(typeof(UILabel)) as UILabel;
                this.numberLabel = root.Find("number_label").GetComponent(typeof(UILabel)) as UILabel;
            }
            /// <summary>
            /// Every label gets a colour prefix that differs for the host player's own entry. A
            /// rank of zero or less shows "-" and hides the damage number.
            /// </summary>
            public void Update(WorldBossRankInfo info)
            {
                string colorText = info.isHostInfo ? "[FF00FF]" : "[FFFFFF]";
                this.rankLabel.text = colorText + (info.rank <= 0 ? "-" : info.rank.ToString());
                this.nameLabel.text = colorText + info.name;
                if (info.rank > 0)
                {
                    this.numberLabel.text = colorText + info.damageText;
                    this.numberLabel.SetActiveEx(true);
                }
                else
                {
                    this.numberLabel.SetActiveEx(false);
                }
            }
            /// <summary>
            /// Visibility of the whole row, read from and written to its root transform.
            /// </summary>
            public bool Active
            {
                get { return this.root.GetActiveEx(); }  // getter
                set { this.root.SetActiveEx(value); }  // setter
            }
        }

        /// <summary>
        /// Ignores the frame deltaTime and measures real elapsed time since the last tick. Example:
        /// with 9.6 s into a step and 0.5 s passed, the phase reaches 10.1, the price drops one
        /// step (floored at 0) and the phase restarts at 0, dropping the extra 0.1 s.
        /// </summary>
        private void _TickWorldBoss(float deltaTime)
        {
            // Nothing is tracked until a positive weak duration is set, so _lastMs is not advanced
            // in the meantime; SetWorldBossWeakDuration stamps it afresh.
            if (_weakDuration <= 0)
            {
                return;
            }

            long newMs = GameTimeManager.Instance.GetCurUTCTimeMS();
            deltaTime = (newMs - _lastMs) / 1000f;
            _lastMs = newMs;

            _weakDuration -= deltaTime;
            _weakTimeElapsed += deltaTime;
            if (_weakTimeElapsed >= 10.0f)
            {
                _reviveDiamondCount -= _reviveDiamondStep;
                _reviveDiamondCount = Mathf.Max(0, _reviveDiamondCount);
                _weakTimeElapsed = 0.0f;
            }

            // At expiry both counters are zeroed, so later ticks return at the first check, and
            // the revive panel is hidden.
            if (_weakDuration <= 0)
            {
                _weakDuration = _weakTimeElapsed = 0;
                _weakContainer.SetActiveEx(false);
            }
            else
            {
                if (_worldBossEnable)
                {
                    _weakDurationLabel.text = UIUtility.Time2String(Mathf.CeilToInt(_weakDuration));
                }

                if (_worldBossEnable)
                {
                    _reviveDiamondLabel.text = _reviveDiamondCount.ToString();
                }
            }
        }

        /// <summary>
        /// Every row starts hidden. The six personal and four guild rows each reuse the grid's
        /// existing "1st" child as row 0 and clone it with NGUITools.AddChild for the rest, so the
        /// row counts are fixed here.
        /// </summary>
        private void _InitWorldBoss()
        {
            _rankContainer = _GetControlByResourceID<Transform>("prepare/rank_board_anchor");
            _weakContainer = _GetControlByResourceID<Transform>("prepare/revive_container");
            _rankContainer.SetActiveEx(false);
            _weakContainer.SetActiveEx(false);

            _weakDurationLabel = _GetControlByResourceID<UILabel>("prepare/revive_container/time_label");
            _rechargeButton = _GetControlByResourceID<UIButton>("prepare/revive_container/diamond_button");

            _rankGrid = _GetControlByResourceID<UIGrid>("prepare/rank_board_anchor/rank_board/rank_bg2/grid");
            _guildRankGrid = _GetControlByResourceID<UIGrid>("prepare/rank_board_anchor/rank_board/rank_bg1/city_grid");
            _rankItems = new RankItem[6];
            Transform itemTempalte = _rankGrid.transform.Find("1st");
            _rankItems[0] = new RankItem(itemTempalte);
            _rankItems[0].Active = false;
            for (int i = 1; i < _rankItems.Length; ++i)
            {
                _rankItems[i] = new RankItem(NGUITools.AddChild(_rankGrid.gameObject, itemTempalte.gameObject).transform);
                _rankItems[i].Active = false;
            }
            _guildRankItems = new RankItem[4];
            itemTempalte = _guildRankGrid.transform.Find("1st");
            _guildRankItems[0] = new RankItem(itemTempalte);
            _guildRankItems[0].Active = false;
            for (int i = 1; i < _guildRankItems.Length; ++i)
            {
                _guildRankItems[i] = new RankItem(NGUITools.AddChild(_guildRankGrid.gameObject, itemTempalte.gameObject).transform);
                _guildRankItems[i].Active = false;
            }

            _reviveDiamondLabel = _GetControlByResourceID<UILabel>("prepare/revive_container/diamond_button/price_label");

            // The recharge click handler reads _reviveDiamondCount at click time, so it uses the
            // price as decayed so far.
            _RegisterButtonClick(_rechargeButton.gameObject, _OnWorldBossRecharge);

            _worldBossEnable = true;
        }

        /// <summary>
        /// Only the flag is cleared. The rank row objects stay under their grids, but later rank
        /// and label updates are skipped.
        /// </summary>
        private void _DisposeWorldBoss()
        {
            _worldBossEnable = false;
        }

        /// <summary>
        /// If the current price is more than the host's diamonds, a message box with texts from the
        /// Lua user-text table offers the shop. Otherwise the Lua InvokeWorldBossRecharge function
        /// is called with the price, and the weak state is ended locally.
        /// </summary>
        private void _OnWorldBossRecharge(GameObject go)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            var LuaGameConsts = Lua.LuaManager.Instance.GetLuaFunction("g_GameConsts");

            if (_reviveDiamondCount > hostPlayerInfo.MoneyDiamond)
            {
                LuaResult luaResult = LuaGameConsts.CallFunc("GetUserTexts");

                LuaTable luaTable = luaResult.GetObject() as LuaTable;

                string message = luaTable["WORLDBOSS.RECHARGE"] as string;
                MessageBox.Show(message, luaTable["WORLDBOSS.RECHARGE.TITLE"] as string, luaTable["TOY.OK"] as string, luaTable["COM.CANCEL"] as string,
                    _OnRequestCharge);
            }
            else
            {
                LuaResult luaResult = LuaGameConsts.CallFunc("GetRankConsts");
                LuaTable luaTable = luaResult.GetObject() as LuaTable;
                (luaTable["InvokeWorldBossRecharge"] as LuaFunction).CallAction(luaTable, this._reviveDiamondCount);

                // Zeroing the duration stops _TickWorldBoss at its first check, so the price no
                // longer changes.
                this._weakDuration = 0;
                this._weakContainer.SetActiveEx(false);
            }
        }

        /// <summary>
        /// Only the Ok button opens the shop controller.
        /// </summary>
        private void _OnRequestCharge(UIMessageBoxButton btn)
        {
            if (btn == UIMessageBoxButton.Ok)
            {
                GameUIControllerManager.Instance.LoadOrShowController("shop", true, null);
            }
        }

        #endregion WorldBoss

        #region Layout

        /// <summary>
        /// Resource paths for the window's controls, exposed to the base class through LayoutType.
        /// Short entries such as Button_Item are resolved under a second root argument: the potion
        /// and task buttons share it under different roots.
        /// </summary>
        [UILayout]
        public static class Layout
        {
            public const string TimeElapsedLabel = "time/num_label";
            public const string Monster_Left = "quest_label";
            public const string QuestWidgetTopLeft = "fight_quest";
            public const string Leave = "leave";
            public const string Balance_Now = "leave_button";
            public const string Balance_Countdown = "leave_label";
            public const string TimeElapsed = "time";
            public const string TimeLeft = "time2";
            public const string TimeLeftLabel = "time2/num_label";
            public const string TimeLeftInChaseMonster = "bossrush/time";
            public const string TimeLeftLabelInChaseMonster = "bossrush/time/num_label";
            public const string Label_Leave_Stage = "leave_label";
            public const string Button_Label_Leave_Now = "Leave";
            public const string Top_Left = "Anchor_topright";
            public const string Boss_Rush_Container = "dynamic_top_panel/bossrush";
            public const string Activity_Kill_Label = "activitylevel_label";
            public const string Activity_Kill_Label2 = "activitylevel_label2";
            public const string Activity_Kill_Tran = "Anchor_activitylevel";
            public const string CooldownTran = "announcement";
            public const string CooldonwTweener = "one_sprite";

            public const string FightGFX = "gfx";

            public const string BossIconGrid = "bossicons";
            public const string BossIconName = "icon";

            public const string TopAdornLeft = "bossblood/boss_adorn/HP_adorn1_grid/adorn1_sprite1";
            public const string TopAdornRight = "bossblood/boss_adorn/HP_adorn1_grid/adorn1_sprite2";
            public const string TopBloodForeground = "bossblood/boss_progressbar/boss_foreground_sprite";
            public const string BuffInfoGrid = "pet_gain/grid";
            public const string BuffInfoDisplay = "gain2";
            public const string BuffInfoLabel = "gain_label";
            public const string BuffInfoIcon = "occupation/occupation_sprite";

            public static readonly string Pet_Container = "fight_panel/Anchor_topright/hp_panel/pet_container";

            public static readonly string Role_Container = "fight_panel/Anchor_topright/hp_panel/role_container";
            public static readonly string Button_Pause = "fight_panel/Anchor_topright/paused_button";

            public static readonly string Button_Change_Skill = "fight_panel/sgin_center/human_sgin/change_skill_button";

            public static readonly string Transform_Item_Root = "dynamic_bottom_panel/bottomleft";
            public static readonly string Transform_TaskItem_Root = "fight_panel/Anchor_downleft/bottomleft/fight_item_task";
            public static readonly string Transform_Potion_Root = "fight_panel/Anchor_downleft/bottomleft/fight_item_potion";
            public static readonly string Button_Item = "fight_button";
            public static readonly string Texture_Potion_Item = "fight_button/icon_texture";
            public static readonly string Label_Item_Number = "fight_button/fight_label";
            public static readonly string Sprite_Item_Background = "fight_button/fight_back";
            public static readonly string Sprite_Item_CoolDownSprite = "fight_button/one_sprite";
            public static readonly string Transform_PoitionButtonClickMaskArea = "clickMaskArea";

            public static readonly string ProgressBar_PlayerHP = "fight_panel/Anchor_topright/hp_panel/progressbar_hp";
            public static readonly string ProgressBar_TargetHP = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp";
            public static readonly string Label_TargetName = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/title";
            public static readonly string Label_TargetLevel = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/other_level/label_num";
            public static readonly string Label_LvText = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/other_level/label_title";
            public static readonly string Label_TargetAffix = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/affix_title";
            public static readonly string Transform_TargetRoot = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp";
            public static readonly string GFX_BossHPChanged = "fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/HP_FX";
            public static readonly string GFX_PlayerHPLow = "fight_panel/fight_blood";
            public static readonly string RoleLevelLabel = FightPath.Anchor_topright + FightPath.hp_panel + "/role_container/role_head_sprite/level";
            public static readonly string RoleNameLabel = FightPath.Anchor_topright + FightPath.hp_panel + "/role_container/role_head_sprite/name";
            public static readonly string RoleHeadSprite = FightPath.Anchor_topright + FightPath.hp_panel + "/role_container/role_head_sprite/role_head";
        }
        #endregion Layout

        /// <summary>
        /// Pet info block, hidden during initialisation when found.
        /// </summary>
        private Transform _pet_info_container;

        /// <summary>
        /// Drives the low-HP screen effect. It is shown while value lies strictly between 0 and
        /// showValue, with a size and flicker rate that scale with value / showValue. As a struct
        /// it must be called on the field itself; a copy would lose the advance of _elapseTime.
        /// </summary>
        private struct PlayerHPLowAnimation
        {
            private float _elapseTime;

            public static readonly float showValue = 0.4f;
            public static readonly float scaleValueMax = 0.2f;
            public static readonly float animateValue = 0.05f;
            public static readonly float flickerFrequency = 0.5f;
            public static readonly float flickerFrequencyMax = 1.5f;

            public float value { get; set; }

            public void Update(float deltaTime, Transform gfx)
            {
                if (null == gfx)
                {
                    return;
                }

                // At exactly 0 HP the effect is hidden, as it is at or above 0.4.
                bool showGFX = value > 0.0f && value < showValue;
                gfx.gameObject.SetActive(showGFX);
                if (showGFX)
                {
                    // Example at value 0.2: scale = 1 - 0.2/0.4 = 0.5, base size 1.1, frequency
                    // 0.5 + 0.5 * 1.0 = 1.0 cycle per second. The flicker adds 0 to 0.05, so the
                    // effect swings between 1.1 and 1.15 times the UI size. Near 0.4 the size
                    // approaches 1.2 and the frequency 1.5.
                    float scale = 1 - (showValue - value) / showValue;
                    float scaleResult = 1 + scale * scaleValueMax;
                    float flickerSpeed = _elapseTime * Mathf.PI * 2;

                    float frequencyScale = scale;
                    float frequency = flickerFrequency + (frequencyScale * (flickerFrequencyMax - flickerFrequency));
                    flickerSpeed *= frequency;//调整频率

                    float flicker = (Mathf.Sin(flickerSpeed) + 1) * 0.5f;
                    float additionFlicker = flicker * animateValue;

                    scaleResult += additionFlicker;

                    Vector3 hpGFXScale = new Vector3(UIUtility.UIWidth * scaleResult,
                        UIUtility.UIHeight * scaleResult, 1.0f);
                    gfx.transform.localScale = hpGFXScale;

                    // Time advances only while the effect is shown and is reset when it hides, so
                    // each new low-HP episode starts the flicker at phase zero.
                    _elapseTime += deltaTime;
                }
                else
                {
                    _elapseTime = 0.0f;
                }

            }
        }

        private Transform _tf_boosHP;

        private UIProgressBar _pb_hp;

        private UIProgressBar _pb_boss;

        private UILabel _lb_bossName;

        private UILabel _lb_bossLevel;

        private UILabel _lb_bossAffix;

        private Transform _activity_kill_tran;

        private UILabel _activity_kill_label;

        private UILabel _timeLeftLabel;

        private UILabel _timeLeftLabelInChaseMonster;

        private UILabel _timeElapsedLabel;

        private UILabel _lb_remainMonsterCount;

        private TweenScale _kill_score_tween;
        private Transform _timeElapsedContainer;

        private Transform _timeLeftContainer;

        private Transform _timeLeftContainerInChaseMonster;

        private Transform _questContainerLeftTop;

        private Transform _cooldownTran;

        private Transform _fightGfxTran;
        private UITweener _cooldownTween;

        /// <summary>
        /// All tweeners on the time-left label, toggled together by TimeLeftEffectEnabled.
        /// </summary>
        private UITweener[] _timeLeftTweeners;

        private UILabel _roleLevelLabel;
        private UILabel _roleNameLabel;
        private Transform _roleContainer;

        private UISpriteDisplay _roleHeadDisplay;

        private Transform _gfx_BossHPChanged;
        private Transform _gfx_PlayerHPLow;

        /// <summary>
        /// Boss name with a trailing space, so SetBossHP can append a percentage.
        /// </summary>
        private string _bossName;
        private UISprite _topAdornLeft;
        private UISprite _topAdornRight;

        private UISprite _topBloodForeground;

        /// <summary>
        /// Starts at 0, which keeps the low-HP effect hidden until SetHostPlayerHP reports a value.
        /// </summary>
        private PlayerHPLowAnimation _hpAnimator = new PlayerHPLowAnimation() { value = 0.0f };

        /// <summary>
        /// An infinite limit means the cooldown counter never counts as exceeded until _ShowPotion
        /// forces it.
        /// </summary>
        public UIFightWindow()
        {
            _coolDownTimer = new Counter(float.PositiveInfinity);
        }

        /// <summary>
        /// Resolves all controls first, then runs the potion, world-boss and locale setup, applies
        /// battle-type visibility, and binds spell items last. _InitWorldBoss must run before
        /// _rankContainer is used below.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            _RegisterButtonClick(Layout.Button_Change_Skill, _OnPressChangeSkillButton);

            _timeElapsedContainer = _GetControlByResourceID<Transform>("fight_panel/Anchor_topright/time/timer_container");
            _timeLeftContainer = _GetControlByResourceID<Transform>("fight_panel/Anchor_topright/time2");
            _timeLeftContainerInChaseMonster = _GetControlByResourceID<Transform>("fight_panel/Anchor_topright/bossrush/time");
            _cooldownTran = _GetControlByResourceID<Transform>("fight_panel/Anchor_announcement/announcement.time");
            _fightGfxTran = _GetControlByResourceID<Transform>("fight_panel/Anchor_announcement/gfx");
            _questContainerLeftTop = _GetControlByResourceID<Transform>("fight_panel/Anchor_topright/fight_quest");
            _cooldownTween = _GetControlByResourceID<UITweener>("item/one_sprite", "fight_panel/Anchor_announcement/announcement.time");
            _topAdornLeft = _GetControlByResourceID<UISprite>("fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/HP_adorn1_grid/adorn1_sprite1");
            _topAdornRight = _GetControlByResourceID<UISprite>("fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/HP_adorn1_grid/adorn1_sprite2");
            _topBloodForeground = _GetControlByResourceID<UISprite>("fight_panel/Anchor_topright/hp_panel/other_progressbar_hp/boss_progressbar/boss_foreground_sprite");
            _RegisterButtonClick(Layout.Button_Pause, _OnPressBtnPause);

            _cooldownTran.SetActiveEx(false);
            _fightGfxTran.SetActiveEx(false);

            UIButton buttonTask = _GetControlByResourceID<UIButton>(Layout.Button_Item, Layout.Transform_TaskItem_Root);
            _RegisterButtonClick(buttonTask.gameObject, _OnClickTaskButton);

            UIButton buttonPotion = _GetControlByResourceID<UIButton>(Layout.Button_Item, Layout.Transform_Potion_Root);
            _RegisterButtonClick(buttonPotion.gameObject, _OnClickPotionButton);

            _pb_hp = _GetControlByResourceID<UIProgressBar>(Layout.ProgressBar_PlayerHP);
            _pet_info_container = _GetControlByResourceID<Transform>(Layout.Pet_Container);
            if (_pet_info_container != null)
            {
                _pet_info_container.SetActiveEx(false);
            }

            _pb_boss = _GetControlByResourceID<UIProgressBar>(Layout.ProgressBar_TargetHP);
            _tf_boosHP = _GetControlByResourceID<Transform>(Layout.Transform_TargetRoot);
            _lb_bossName = _GetControlByResourceID<UILabel>(Layout.Label_TargetName);
            _lb_bossLevel = _GetControlByResourceID<UILabel>(Layout.Label_TargetLevel);
            UILabel lvLabel = _GetControlByResourceID<UILabel>(Layout.Label_LvText);
            lvLabel.SetActiveEx(false);
            _lb_bossAffix = _GetControlByResourceID<UILabel>(Layout.Label_TargetAffix);
            _lb_bossAffix.SetActiveEx(true);

            _activity_kill_tran = _GetControlByResourceID<Transform>("fight_panel/Anchor_activitylevel");
            _activity_kill_label = _GetControlByResourceID<UILabel>("fight_panel/Anchor_activitylevel/activitylevel_label");

            _kill_score_tween = _GetControlByResourceID<TweenScale>("fight_panel/Anchor_activitylevel/activitylevel_label");

            UILabel activity_kill_label = _GetControlByResourceID<UILabel>("fight_panel/Anchor_activitylevel/activitylevel_label2");
            var luaManager = Lua.LuaManager.Instance;
            var LuaGameConsts = luaManager.GetLuaFunction("g_GameConsts");

            // Assumes the Lua GetUserTexts call returns a table; its TEXT_2364 entry becomes the
            // static kill-score caption.
            var luatable = LuaGameConsts.CallFunc("GetUserTexts").GetObject() as LuaTable;

            activity_kill_label.SetTextEx(luatable["TEXT_2364"] as string);

            _timeElapsedLabel = _GetControlByResourceID<UILabel>("fight_panel/Anchor_topright/time/timer_container/timer");
            _timeLeftLabel = _GetControlByResourceID<UILabel>("fight_panel/Anchor_topright/time2/timer");
            _timeLeftLabelInChaseMonster
                = _GetControlByResourceID<UILabel>("fight_panel/Anchor_topright/bossrush/time/timer");

            _monsterChaseGrid = _GetControlByResourceID<UIGrid>("fight_panel/Anchor_topright/bossrush/bossicons");

            // The chase icon template is detached from the grid and becomes the pool prototype, so
            // the grid starts empty and only spawned icons are laid out.
            if (null != _monsterChaseGrid)
            {
                Transform temp = _monsterChaseGrid.transform;
                Transform monsterChaseIconTemplate = temp.Find(Layout.BossIconName);
                monsterChaseIconTemplate.DetachFromParentEx();
                _monsterChaseIconPool = new MBGameObjectPool<UIMonsterChaseIcon>(monsterChaseIconTemplate.gameObject, true);
            }

            _timeLeftTweeners = _timeLeftLabel.GetComponents<UITweener>();
            _lb_remainMonsterCount = _GetControlByResourceID<UILabel>("fight_panel/Anchor_topright/fight_quest/quest_label");

            _roleLevelLabel = _GetControlByResourceID<UILabel>(Layout.RoleLevelLabel);
            _roleNameLabel = _GetControlByResourceID<UILabel>(Layout.RoleNameLabel);
            _roleContainer = _GetControlByResourceID<Transform>(Layout.Role_Container);
            UISprite headSprite = _GetControlByResourceID<UISprite>(Layout.RoleHeadSprite);
            _roleHeadDisplay = new UISpriteDisplay(headSprite);

            _gfx_BossHPChanged = _GetControlByResourceID<Transform>(Layout.GFX_BossHPChanged);
            _gfx_PlayerHPLow = _GetControlByResourceID<Transform>(Layout.GFX_PlayerHPLow);
            // Sets the low-HP effect to full UI size, the same base size the animator scales from.
            _gfx_PlayerHPLow.transform.localScale = new Vector3(
                UIUtility.UIWidth, UIUtility.UIHeight, 1);

            _tf_click_mask = _GetControlByResourceID<Transform>(Layout.Transform_PoitionButtonClickMaskArea);

            _InitPotion();
            _InitWorldBoss();
            _Locale();

            // _skillTrialWindow is already false, so the setter's change check makes this
            // assignment leave the controls untouched.
            IsSkillTrialWindow = false;

            int battleType = Game.Instance.CurrentBattleType;
            // For these battle types the bottom-left item area, which holds the potion and task
            // buttons, is hidden.
            switch (battleType)
            {
                case BattleType.Activity:
                case 8:
                case BattleType.WorldBossStage:
                case 1:
                case 700:
                    Transform itemRoot = _transform.DeepFindEx(Layout.Transform_Item_Root);
                    itemRoot.SetActiveEx(false);
                    break;
            }

            // Only world-boss battles show the rank board and append a percentage to the boss name
            // on HP changes.
            _rankContainer.SetActiveEx(battleType == BattleType.WorldBossStage);
            _showBossHpPercent = battleType == BattleType.WorldBossStage;

            // Activity battles show the kill-score panel with an empty score and start the stage
            // timer with false; OnCooldownFinished later starts it with true.
            if (battleType == BattleType.Activity)
            {
                _activity_kill_tran.SetActiveEx(true);
                _activity_kill_label.SetTextEx("");
                GameStageUtility.StartStageTimer(false);
            }
            else
            {
                _activity_kill_tran.SetActiveEx(false);
            }
            _InitSpellItems();
        }

        /// <summary>
        /// Returns the chase icon pool before the world-boss, spell, mask-plugin and potion
        /// teardown. The pool is nulled so later SetChaseMonsterCount calls do nothing.
        /// </summary>
        protected override void _DisposeImpl()
        {
            if (_monsterChaseIconPool != null)
            {
                _monsterChaseIconPool.Dispose();
                _monsterChaseIconPool = null;
            }

            _DisposeWorldBoss();
            _DisposeSpellItems();
            ClientSkillButtonMask.Instance.plugins.Remove(this);
            _DisposePotion();
        }

        /// <summary>
        /// Sets up the potion state, hooks into the joystick ignore check, fills the role head,
        /// hides the pause button, sets up the monster counter label, opens the Lua pause window
        /// for most battle types, and selects the time-left format.
        /// </summary>
        protected override void _OnShowImpl()
        {
            _ShowPotion();

            // The joystick asks ClientSkillButtonMask, which consults its plugins; this window is
            // one of them until hide or dispose.
            VirtualJoystick.ignoreAxisRegionChecker = ClientSkillButtonMask.Instance;
            ClientSkillButtonMask.Instance.plugins.Add(this);

            PlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();

            UIRoleHeadUtility.SetRoleHead(_roleHeadDisplay, hostPlayerInfo);

            UIButton pauseButton = _GetControlByResourceID<UIButton>(Layout.Button_Pause);
            pauseButton.SetActiveEx(false);

            var stageData = GameStageManager.Instance.CurrentStageData;

            var stageHasMonsterLeft = stageData != null && stageData.TotalMonsterCount > 0;
            var monsterWaveTotal = GameStageManager.Instance.GetNamedCounter(GameStageManager.NamedCounter.MonsterWaveTotal);

            // The quest label shows if the stage has a monster target or a wave counter. Activity
            // battles hide it again below.
            _questContainerLeftTop.SetActiveEx(stageHasMonsterLeft || monsterWaveTotal > 0);

            // Wave counting takes precedence. Otherwise the label starts at total/total, such as
            // "Name:10/10", and UpdateMonsterLeft lowers the first number later.
            if (monsterWaveTotal > 0)
            {
                UpdateMonsterWaveTotal(monsterWaveTotal);
            }
            else if (stageHasMonsterLeft)
            {
                _lb_remainMonsterCount.SetTextEx(
                    string.Format("{0}:{1}/{2}", stageData.RemainMonsterName, stageData.TotalMonsterCount, stageData.TotalMonsterCount));
            }

            int battleType = Game.Instance.CurrentBattleType;
            // Battle types 1 and 300, and the main city sub state, skip the Lua pause window; the
            // same rule applies on hide.
            switch (battleType)
            {
                case 1:
                case 300:
                    break;
                default:
                    if (Game.Instance.InGameSubStateType != InGameSubStateType.MainCity)
                    {
                        _showWinPause(true);
                    }

                    break;
            }

            // Challenge and world-boss battles hide the elapsed-time counter.
            if (battleType == BattleType.ChallengeStage ||
                battleType == BattleType.WorldBossStage)
            {
                UIStageTimeElapsedVisible = false;
            }

            if (battleType == BattleType.Activity)
            {
                GameEventManager.Instance.SubscribeEvent(GameEvents.KillMonster, _OnKillMonster);
                _cooldownTran.SetActiveEx(true);
                // When the countdown announcement tween finishes, OnCooldownFinished starts the
                // stage timer.
                _cooldownTween.AddOnFinished(OnCooldownFinished);
                _questContainerLeftTop.SetActiveEx(false);
            }

            _UpdateTimeLeftTextFormat(battleType);
        }

        /// <summary>
        /// A non-empty customTimeLeft in the current stage template overrides the locale formats.
        /// Otherwise world-boss, challenge and other battles each get their own locale string.
        /// UpdateTimeLeft passes the time string as argument {0}.
        /// </summary>
        private void _UpdateTimeLeftTextFormat(int battleType)
        {
            ClientStageTemplate stageTemplate = GameStageUtility.GetClientStageTemplate(GameStageUtility.CurrentStageID,
                (int)GameStageUtility.CurrentDifficulty);
            if (stageTemplate != null && !string.IsNullOrEmpty(stageTemplate.customTimeLeft))
            {
                _currentTimeLeftFmt = stageTemplate.customTimeLeft;
                return;
            }
            UIFightWindowLocaleConfig locale = MetadataManager.Instance.GetConfig<UIFightWindowLocaleConfig>();
            if (battleType == BattleType.WorldBossStage)
            {
                _currentTimeLeftFmt = locale.labelWorldBossBattleTimeLeft;
            }
            else if (battleType == BattleType.ChallengeStage)
            {
                _currentTimeLeftFmt = locale.labelChallengeBattleTimeLeft;
            }
            else
            {
                _currentTimeLeftFmt = locale.labelBattleTimeLeft;
            }
        }

        /// <summary>
        /// Runs once the Activity countdown tween ends: it shows the fight effect, calls the
        /// background-music control with true, adds 1 to the ClosePauseWindow stage counter and
        /// starts the stage timer with true.
        /// </summary>
        private void OnCooldownFinished()
        {
            _fightGfxTran.SetActiveEx(true);
            GameAudioController.Instance.ControlBackgroundMusic(true);
            GameStageManager.Instance.ChangeNamedCounter(GameStageManager.NamedCounter.ClosePauseWindow, 1);
            GameStageUtility.StartStageTimer(true);
        }

        /// <summary>
        /// Events with zero change are ignored. Otherwise the label shows the manager's total score
        /// and the scale tween restarts from its beginning to pulse the number.
        /// </summary>
        private void _OnKillMonster(GameEventArgs args)
        {
            KillMonsterEvent kmEvent = args as KillMonsterEvent;
            if (kmEvent.changeVal != 0)
            {
                var totalKillScore = KillMonsterScoreManager.Instance.GetTotalKillScore();
                _activity_kill_label.SetTextEx(totalKillScore.ToString());
                _kill_score_tween.ResetToBeginningEx();
                _kill_score_tween.PlayForwardEx();
            }
        }

        /// <summary>
        /// Mirrors _OnShowImpl: it closes the Lua pause window under the same battle-type rule,
        /// leaves the mask plugin list, detaches the potion handlers and, for Activity battles, the
        /// kill handler.
        /// </summary>
        protected override void _OnHideImpl()
        {
            int battleType = Game.Instance.CurrentBattleType;
            switch (battleType)
            {
                case 1:
                case 300:
                    break;
                default:
                    if (Game.Instance.InGameSubStateType != InGameSubStateType.MainCity)
                    {
                        _showWinPause(false);
                    }

                    break;
            }

            ClientSkillButtonMask.Instance.plugins.Remove(this);
            _HidePotion();

            if (battleType == BattleType.Activity)
            {
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.KillMonster, _OnKillMonster);
            }
        }

        /// <summary>
        /// World position of the click mask when its colliders were last registered. Regions are
        /// rebuilt only after the mask moves.
        /// </summary>
        private Vector3 _lastMaskWP = Vector3.zero;
        private Transform _tf_click_mask;

        /// <summary>
        /// Rebuilds the mask regions from the click-mask colliders only when the mask's position
        /// changed since the last call, then asks the mask whether the touch lies inside. Without a
        /// mask transform it always answers false.
        /// </summary>
        public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            if (null != _tf_click_mask && null != _mask)
            {
                if (_tf_click_mask.position != _lastMaskWP)
                {
                    _lastMaskWP = _tf_click_mask.position;
                    Collider[] colliders = _tf_click_mask.GetComponents<Collider>();
                    _mask.ClearRegions();
                    _mask.AddRegion(_gameObject, colliders);
                }
                return _mask.CheckIgnoreAxisRegion(touchPosition);
            }

            return false;
        }

        // monster chase
        private UIGrid _monsterChaseGrid;

        private MBGameObjectPool<UIMonsterChaseIcon> _monsterChaseIconPool;

        /// <summary>
        /// Icons currently in use, in display order. A non-zero count makes UIStageLeftTimeVisible
        /// show the chase version of the timer.
        /// </summary>
        private List<UIMonsterChaseIcon> _monsterChaseIcons = new List<UIMonsterChaseIcon>();

        /// <summary>
        /// Must be called every frame from outside; the order of the parts is independent. The
        /// world-boss part uses its own clock, not this deltaTime.
        /// </summary>
        public void Tick(float deltaTime)
        {
            _hpAnimator.Update(deltaTime, _gfx_PlayerHPLow);
            _TickPotion(deltaTime);
            _TickWorldBoss(deltaTime);
            _SpellItemsTick(deltaTime);
        }

        private SkillButtonMask _mask = new SkillButtonMask();

        #region challenge stage

        private string _labelBattleTimeElapsedFmt;

        private string _labelMonsterWaveLeftFmt;

        /// <summary>
        /// Copies the locale formats and potion hints. If the config is missing, all of them stay
        /// null.
        /// </summary>
        private void _Locale()
        {
            UIFightWindowLocaleConfig locale = MetadataManager.Instance.GetConfig<UIFightWindowLocaleConfig>();
            if (locale != null)
            {
                _labelBattleTimeElapsedFmt = locale.labelBattleTimeElapsed;
                _labelMonsterWaveLeftFmt = locale.labelMonsterWaveLeft;

                _potionFullText = locale.potion_full_text;

                _potionDisableText = locale.potion_disable_text;
                _potionNoCountText = locale.potion_no_count_text;
            }
        }

        public bool UIStageTimeElapsedVisible
        {
            get { return _timeElapsedContainer.GetActiveEx(); }  // getter
            set { _timeElapsedContainer.SetActiveEx(value); }  // setter
        }

        /// <summary>
        /// The getter is true if either timer container is active. The setter shows the
        /// chase-monster container when chase icons exist and the normal one otherwise. Reassigning
        /// the current value therefore moves the timer between containers after the icon count
        /// changes.
        /// </summary>
        public bool UIStageLeftTimeVisible
        {
            get
            {
                return _timeLeftContainer.gameObject != null && _timeLeftContainer.gameObject.activeSelf ||
                       _timeLeftContainerInChaseMonster.gameObject != null && _timeLeftContainerInChaseMonster.gameObject.activeSelf;
            }  // getter
            set
            {
                _timeLeftContainer.SetActiveEx(value && !(_monsterChaseIcons.Count > 0));
                _timeLeftContainerInChaseMonster.SetActiveEx(value && (_monsterChaseIcons.Count > 0));
            }  // setter
        }

        /// <summary>
        /// The low-HP animator only takes the new value when the bar's value actually changes,
        /// while the bar itself is always written.
        /// </summary>
        public void SetHostPlayerHP(float value)
        {
            if (_pb_hp != null)
            {
                if (_pb_hp.value != value)
                {
                    _hpAnimator.value = value;
                }
                _pb_hp.value = value;
            }
        }

        public void SetRoleLevel(int level)
        {
            _roleLevelLabel.SetTextEx(level.ToString());
        }

        public void SetRoleName(string name)
        {
            _roleNameLabel.SetTextEx(name);
        }

        private bool _showBossHpPercent = false;
        /// <summary>
        /// Only a real change updates the bar and replays the hit effect. In world-boss battles the
        /// name gets a percentage appended with the "0%" format, so 0.456 after "Boss " shows "Boss
        /// 46%".
        /// </summary>
        public void SetBossHP(float value)
        {
            if (_pb_boss != null && _pb_boss.value != value)
            {
                _pb_boss.value = value;
                _PlayGFX(_gfx_BossHPChanged);
                if (_showBossHpPercent)
                {
                    _lb_bossName.text = _bossName + value.ToString("0%");
                }
            }
        }

        public void ShowBossHP(bool isShow)
        {
            _tf_boosHP.SetActiveEx(isShow);
        }

        /// <summary>
        /// The level argument is not shown; the level label is blanked. The stored name carries a
        /// trailing space for the percentage suffix.
        /// </summary>
        public void SetBossName(int level, string name, string affix)
        {
            _bossName = name + " ";
            _lb_bossName.SetTextEx(name);
            _lb_bossLevel.SetTextEx(string.Empty);
            _lb_bossAffix.SetTextEx(affix);
        }

        /// <summary>
        /// Enemy targets get the red adornment and bar sprites, others the blue ones.
        /// </summary>
        public void SetTargetBloodBarCamp(bool enemy)
        {
            string spritename = enemy ? "NationalityHP_red_adorn" : "indentification_blue_adorn";
            string foregroundname = enemy ? "HP_blood_bar_red_2" : "HP_blood_bar_blue_2";

            _topAdornLeft.spriteName = _topAdornRight.spriteName = spritename;
            _topBloodForeground.spriteName = foregroundname;
        }

        /// <summary>
        /// The getter reads only the first tweener, so it assumes the time-left label has at least
        /// one.
        /// </summary>
        public bool TimeLeftEffectEnabled
        {
            get { return _timeLeftTweeners[0].enabled; } // getter
            set
            {
                foreach (UITweener tw in _timeLeftTweeners)
                {
                    tw.enabled = value;
                }
            }  // setter
        }

        /// <summary>
        /// Both timer labels receive the same text, so whichever container is visible is current.
        /// </summary>
        public void UpdateTimeLeft(string time)
        {
            _timeLeftLabel.SetTextEx(string.Format(_currentTimeLeftFmt, time));
            _timeLeftLabelInChaseMonster.SetTextEx(string.Format(_currentTimeLeftFmt, time));
        }

        public void UpdateTimeElapsed(string time)
        {
            _timeElapsedLabel.SetTextEx(string.Format(_labelBattleTimeElapsedFmt, time));
        }

        public void UpdateMonsterLeft(string name, int remain, int total)
        {
            _SetMonsterLeftMiddleLabel(string.Format("{0}:{1}/{2}", name, remain, total));
        }

        /// <summary>
        /// Trims from the end back into the pool, or spawns new icons under the grid at the origin
        /// with unit scale in Unactivated status. It then relays out the grid, shows the grid's
        /// parent only for a positive count, and re-evaluates which timer container shows. Going
        /// from 2 to 5 spawns three icons.
        /// </summary>
        public void SetChaseMonsterCount(int i)
        {
            if (null != _monsterChaseGrid && _monsterChaseIconPool != null)
            {
                while (_monsterChaseIcons.Count > i)
                {
                    _monsterChaseIconPool.Recycle(_monsterChaseIcons[_monsterChaseIcons.Count - 1]);
                    _monsterChaseIcons.RemoveAt(_monsterChaseIcons.Count - 1);
                }

                while (_monsterChaseIcons.Count < i)
                {
                    UIMonsterChaseIcon spawned = _monsterChaseIconPool.Spawn(delegate(UIMonsterChaseIcon icon)
                    {
                        icon.transform.parent = _monsterChaseGrid.transform;
                        icon.transform.localPosition = new Vector3(0, 0, 0);
                        icon.transform.localScale = new Vector3(1, 1, 1);
                    });
                    _monsterChaseIcons.Add(spawned);
                    spawned.SetMonsterStatus(ChaseMonsterStatus.Unactivated);
                }

                _monsterChaseGrid.Reposition();
                _monsterChaseGrid.transform.parent.gameObject.SetActive(i > 0);
                UIStageLeftTimeVisible = UIStageLeftTimeVisible;
            }
        }

        /// <summary>
        /// An index past the end first grows the icon list to index + 1; index 4 with two icons
        /// calls SetChaseMonsterCount(5). The second check covers growth being skipped when the
        /// grid or pool is missing.
        /// </summary>
        public void UpdateChaseMonsterStatus(ChaseMonsterStatus status, int index)
        {
            if (index >= _monsterChaseIcons.Count)
            {
                SetChaseMonsterCount(index + 1);
            }
            if (_monsterChaseIcons.Count > index)
            {
                _monsterChaseIcons[index].SetMonsterStatus(status);
            }
            UIStageLeftTimeVisible = UIStageLeftTimeVisible;
        }

        /// <summary>
        /// Writes the wave-left text only while the stage's wave total counter is positive.
        /// </summary>
        public void UpdateMonsterWaveLeft(int newValue)
        {
            int total = GameStageManager.Instance.GetNamedCounter(GameStageManager.NamedCounter.MonsterWaveTotal);
            if (total > 0)
            {
                _SetMonsterLeftMiddleLabel(string.Format(_labelMonsterWaveLeftFmt, newValue, total));
            }
        }

        /// <summary>
        /// A zero total hides the quest label. Otherwise it shows the current MonsterWaveLeft
        /// counter against the given total through the wave format.
        /// </summary>
        public void UpdateMonsterWaveTotal(int totalWave)
        {
            if (totalWave != 0)
            {
                _questContainerLeftTop.SetActiveEx(true);
                string text = string.Format(
                    _labelMonsterWaveLeftFmt,
                    ClientStageManager.Instance.GetNamedCounter(
                        GameStageManager.NamedCounter.MonsterWaveLeft),
                    totalWave);
                _lb_remainMonsterCount.SetTextEx(text);
            }
            else
            {
                _questContainerLeftTop.SetActiveEx(false);
            }
        }

        /// <summary>
        /// Hides the C# pause button and, if a Lua pause window was returned earlier, calls its
        /// setShowPauseButton with false.
        /// </summary>
        public void DisablePauseButton()
        {
            var button = _GetControlByResourceID<UIButton>(Layout.Button_Pause);
            button.SetActiveEx(false);
            if (_pauseWindow != null)
            {
                var pause = _pauseWindow["setShowPauseButton"] as LuaFunction;
                if (pause != null)
                {
                    pause.CallAction(_pauseWindow, false);
                }
            }
        }
        #endregion challenge stage
        /// <summary>
        /// Every middle-label update also makes the quest container visible.
        /// </summary>
        private void _SetMonsterLeftMiddleLabel(string text)
        {
            _questContainerLeftTop.SetActiveEx(true);
            _lb_remainMonsterCount.SetTextEx(text);
        }

        //暂停
        private void _OnPressBtnPause(GameObject go)
        {
        }

        /// <summary>
        /// Table returned by the Lua ShowWinPause call, kept so DisablePauseButton can reach the
        /// pause window later.
        /// </summary>
        private LuaTable _pauseWindow;

        /// <summary>
        /// When hiding, a non-zero Lua IsHidePause result, or a false CanShowPause from the scene
        /// manager query, aborts early. Showing ignores both checks. In all other cases
        /// ShowWinPause is called with the show flag and its result replaces _pauseWindow.
        /// </summary>
        private void _showWinPause(bool show = true)
        {
            if (!show)
            {
                var fun = Lua.LuaManager.Instance.GetLuaFunction("g_GameConsts");
                var result = fun.CallFunc("GetRegisterConsts");
                var registerConsts = result.GetObject() as LuaTable;
                var function = registerConsts == null ? null : registerConsts["IsHidePause"] as LuaFunction;
                if (function != null)
                {

                    var hidePauseResult = function.CallFunc();
                    var hidePause = hidePauseResult.GetInt32(0);
                    if (hidePause != 0)
                    {
                        return;
                    }
                }
            }

            var luaGame = Lua.LuaManager.Instance.GetLuaTable("g_Game");
            var scene = luaGame == null ? null : luaGame["SceneManager"] as LuaFunction;
            if (scene != null)
            {
                var result = scene.CallFunc("g_GameEnum.GameFSMState.Fight");
                var data = result.GetObject() as LuaTable;

                var canShowPause = (bool)data["CanShowPause"];
                if (!show && !canShowPause)
                {
                    return;
                }
            }

            var getWinPauseController = luaGame == null ? null : luaGame["ShowWinPause"] as LuaFunction;

            _pauseWindow = getWinPauseController.CallFunc("g_GameEnum.GameFSMState.Fight", show, null).GetObject() as LuaTable;
        }

        /// <summary>
        /// Opens the skill grid window through the Lua ShowSkillGridWindow function, when the state
        /// constants provide it.
        /// </summary>
        private void _OnPressChangeSkillButton(GameObject go)
        {
            var luaGame = Lua.LuaManager.Instance.GetLuaFunction("g_GameConsts");
            var result = luaGame.CallFunc("GetStateConsts");
            var stateConsts = result.GetObject() as LuaTable;

            var function = stateConsts == null ? null : stateConsts["ShowSkillGridWindow"] as LuaFunction;
            if (function != null)
            {
                function.CallAction();
            }
        }

        #region claim

        private void _OnClickTaskButton(GameObject go)
        {
        }

        private void _OnBackToMainCity(UIMessageBoxButton ok)
        {
            if (ok == UIMessageBoxButton.Cancel)
            {
                _controller.BackToMainCity();
            }
        }

        #endregion claim

        #region help method

        /// <summary>
        /// Toggling the object off and on restarts effects that play when the object is enabled,
        /// even if it was already active.
        /// </summary>
        private static void _PlayGFX(Transform gfxRoot)
        {
            if (null != gfxRoot)
            {
                gfxRoot.gameObject.SetActive(false);
                gfxRoot.gameObject.SetActive(true);
            }
        }

        #endregion help method
        /// <summary>
        /// Time-left format chosen in _UpdateTimeLeftTextFormat when the window is shown.
        /// </summary>
        private string _currentTimeLeftFmt;
        /// <summary>
        /// Wraps one buff row: a description label and an occupation sprite loaded through a
        /// UISpriteDisplay, which Dispose releases.
        /// </summary>
        private class BuffInfoDisplay
        {
            private Transform _transform;
            private UILabel _label;
            private UISpriteDisplay _spriteDisplay;

            public BuffInfoDisplay(Transform transform)
            {
                _transform = transform;
                _label = transform.Find("gain_label").GetComponent<UILabel>();
                UISprite sprite = transform.Find("occupation/occupation_sprite").GetComponent<UISprite>();
                _spriteDisplay = new UISpriteDisplay(sprite);
            }

            public void Dispose()
            {
                _spriteDisplay.Dispose();
                _spriteDisplay = null;
            }

            public void SetActive(bool active)
            {
                _transform.SetActiveEx(active);
            }

            public void SetName(string name)
            {
                _transform.gameObject.name = name;
            }

            public void SetProgress(float value)
            {
            }

            public void SetDescription(string text)
            {
                _label.text = text;
            }

            public void SetSprite(string atlas, string spriteName)
            {
                _spriteDisplay.Load(atlas, spriteName);
            }
        }

        private bool _skillTrialWindow = false;
        /// <summary>
        /// Changes apply only when the value differs. Enabling hides the help button and pet
        /// container and moves the role container to y = -60.3; disabling shows both again.
        /// </summary>
        public bool IsSkillTrialWindow
        {
            get
            {
                return _skillTrialWindow;
            }
            set
            {
                if (value != _skillTrialWindow)
                {
                    _skillTrialWindow = value;
                    this._GetControlByResourceID<Transform>("fight_panel/Anchor_topright/hp_panel/helpB_button").SetActiveEx(!_skillTrialWindow);
                    this._GetControlByResourceID<Transform>("fight_panel/Anchor_topright/hp_panel/pet_container").SetActiveEx(!_skillTrialWindow);
                    if (_skillTrialWindow)
                    {
                        Vector3 localPos = _roleContainer.localPosition;
                        localPos.y = -60.3f;
                        _roleContainer.localPosition = localPos;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the base window class find the nested Layout class.
        /// </summary>
        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }
    }
}
