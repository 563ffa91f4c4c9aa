/*
 * Runs the in-battle skill button panel. On each Tick it clears the UI key presses injected since
 * the last tick, then refreshes the enable state, cast mask, icon and cooldown of the A, B, C, X
 * and Y buttons from the player's skills. It then drives the Z pet combine-skill button from the
 * current pet team, ticks the window, runs the settlement countdown, handles the F key, decays the
 * hint cooldowns and brings auto fight back after a pause. Button presses reach the game as
 * VirtualJoystick key injections, and _resetMark and _needReset record which keys to reset. Auto
 * fight and its speed-up work through the player unit's AutoFight flag and Time.timeScale, and
 * both preferences are saved per role and restored on show or SetPlayer. The three battle event
 * handlers are subscribed on load and removed on dispose.
 */
namespace Client.UI.Controller
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Client;
    using Client.Character;
    using Client.GameEvent;
    using Client.Stages;
    using Client.StageUnits;
    using Unique.StageUnits;
    using Client.UI;
    using Client.UserConfig;
    using Lua;
    using Metadata;
    using Unique;
    using Unique.AIEngine;
    using Unique.AIEngine.Planners;
    using Unique.UIEngine;
    using Unique.Skill;
    using UnityEngine;
    using LuaInterface;
    using Client.Stock;

    /// <summary>
    /// Per-tick button updates return early until SetPlayer supplies a player, and most window
    /// calls are guarded against a missing _window. The death, revive and countdown handlers use
    /// _window directly, so they expect the window to exist.
    /// </summary>
    public class UISkillButtonController : UIController<Window.UISkillButtonWindow, UISkillButtonController>
    {
        /// <summary>
        /// _resetMark has six slots, one per VirtualJoystickKey value 0 to 5, and _OnHideImpl and
        /// _ResetAllButtonUp loop over the same range. _OnPressBtn indexes the array by (int)key,
        /// so a key value of 6 or more would throw IndexOutOfRangeException. _balanceCountdown
        /// starts at -1 because _UpdateBalanceCountdown only runs while the value is above zero.
        /// </summary>
        public UISkillButtonController()
        {
            _resetMark = new bool[6];

            _castSkillInfoCounters = new Dictionary<int, Counter>();

            _balanceCountdown = -1f;

            // This counter sets how long the player unit stays out of auto fight before
            // _UpdateAutoFight switches it back on.
            _returnToAutoFight = new Counter(2 /* sec */);
        }

        private enum ButtonZStatus
        {
            Normal,                 // 普通状态
            WaitCombineSkillCompleted,  // 等待COMBINE COOLDOWN完成
            ResetOnNextTick,        // COMBINE释放的时机较不理想，转成Reset状态等待下次再释放
        }

        /// <summary>
        /// The field is static, so every instance shares the count. _UpdateButtonState lowers it by
        /// one each time a skill has no display template.
        /// </summary>
        private static int _show_error_count = 100;

        protected override string _WindowResource { get { return "UI/Elements/SkillButton.win.u3d.ogg"; } }

        /// <summary>
        /// Pushes the layout constants first, then picks the career-specific reason texts, which
        /// reads the host player from PlayerManager, so a host player must already exist. It then
        /// replaces the default speed-up factor in _s_autoFightSpeed with the configured one. The
        /// three subscriptions here are matched one for one in _OnDisposeImpl.
        /// </summary>
        protected override void _OnLoadImpl()
        {
            _InitSkillButtonConfig();
            _InitLocaleTextReasons();
            _s_autoFightSpeed = MetadataManager.Instance.GetConfig<ClientConfig>().autoFightSpeed;

            GameEventManager.Instance.SubscribeEvent(GameEvents.BattleResultCameraEffectFinished, _onCameraEffectFinished);
            GameEventManager.Instance.SubscribeEvent(GameEvents.PlayerDying, OnPlayerDead);
            GameEventManager.Instance.SubscribeEvent(GameEvents.PlayerRevive, _OnPlayerRevive);
        }

        /// <summary>
        /// Unsubscribes the same delegate methods that _OnLoadImpl subscribed, so no handler
        /// outlives the controller. The player reference is dropped before the base dispose runs.
        /// </summary>
        protected override void _OnDisposeImpl()
        {
            _player = null;

            GameEventManager.Instance.UnsubscribeEvent(GameEvents.BattleResultCameraEffectFinished, _onCameraEffectFinished);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.PlayerDying, OnPlayerDead);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.PlayerRevive, _OnPlayerRevive);

            base._OnDisposeImpl();
        }

        /// <summary>
        /// Re-applies button unlock state and the saved auto-fight preference each time the panel
        /// shows. With no player set yet, both calls do nothing.
        /// </summary>
        protected override void _OnShowImpl()
        {
            _InitButtonVaild(_player);
            _RecoverAutoFightConfig(_player);
        }

        public void ShowSkillButton(bool show)
        {
            if (_window != null)
            {
                _window.ShowSkillButton(show);
            }
        }

        public void HidePetCombineSkillButton()
        {
            if (null != _window)
            {
                _window.HidePetCombineSkillButton();
            }
        }

        /// <summary>
        /// Asks the Lua ExpBoost module for GetShowState().is_show(). If any step is missing, the
        /// flag stays false. Battle types 400, 500 and 8 always pass the dying role to the window,
        /// type 6 passes it only when the Lua flag is true, and every other type ignores the event.
        /// </summary>
        private void OnPlayerDead(GameEventArgs args)
        {
            bool bLogicShow = false;
            LuaFunction luaFun = LuaManager.Instance.GetLuaFunction("ExpBoost");
            if (luaFun != null)
            {
                LuaResult result = luaFun.CallFunc("GetShowState");
                LuaTable mytable = result.GetObject() as LuaTable;
                if (mytable != null)
                {
                    LuaFunction isShow = mytable.GetFunction("is_show");
                    if (isShow != null)
                    {
                        bLogicShow = isShow.CallFunc().GetBoolean(false);
                    }
                }
            }
            // A direct cast, so an argument that is not a PlayerDyingEvent throws
            // InvalidCastException instead of being skipped.
            PlayerDyingEvent myEvent = (PlayerDyingEvent)args;
            Int64 roleID = myEvent.RoleID;
            switch (Game.Instance.CurrentBattleType)
            {
                case 400:
                case 500:
                    {
                        _window.OnTeamBattleDying(roleID);
                    }
                    break;
                default:
                    {
                        if (8 == Game.Instance.CurrentBattleType ||
                            (6 == Game.Instance.CurrentBattleType && bLogicShow))
                        {
                            _window.OnTeamBattleDying(roleID);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Uses the same battle-type and Lua gating as OnPlayerDead. Inside a matching battle it
        /// compares the revived RoleID with the host player's RoleID to choose between the host
        /// revive display and the teammate revive display.
        /// </summary>
        private void _OnPlayerRevive(GameEventArgs args)
        {
            bool bLogicShow = false;
            LuaFunction luaFun = LuaManager.Instance.GetLuaFunction("ExpBoost");
            if (luaFun != null)
            {
                LuaResult result = luaFun.CallFunc("GetShowState");
                LuaTable mytable = result.GetObject() as LuaTable;
                if (mytable != null)
                {
                    LuaFunction isShow = mytable.GetFunction("is_show");
                    if (isShow != null)
                    {
                        bLogicShow = isShow.CallFunc().GetBoolean(false);
                    }
                }
            }
            // A direct cast, so an argument that is not a PlayerReviveEvent throws
            // InvalidCastException.
            PlayerReviveEvent myEvent = (PlayerReviveEvent)args;
            switch (Game.Instance.CurrentBattleType)
            {
                case 400:
                case 500:
                    {
                        HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                        if (playerInfo.RoleID == myEvent.RoleID)
                        {
                            _window.OnTeamBattleRevive();
                        }
                        else
                        {
                            _window.OnTeamateBattleRevive();
                        }
                    }
                    break;
                default:
                    {
                        if (8 == Game.Instance.CurrentBattleType ||
                            (6 == Game.Instance.CurrentBattleType && bLogicShow))
                        {
                            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                            if (playerInfo.RoleID == myEvent.RoleID)
                            {
                                _window.OnTeamBattleRevive();
                            }
                            else
                            {
                                _window.OnTeamateBattleRevive();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the injected UI state of keys 0 to 5 so no button stays held after the panel
        /// hides. It also puts the game clock back to normal speed so an auto-fight speed-up does
        /// not outlive the panel.
        /// </summary>
        protected override void _OnHideImpl()
        {
            for (int i = 0; i < _resetMark.Length; i++)
            {
                VirtualJoystick.ClearUIKeyButton((VirtualJoystickKey)i);
            }

            Time.timeScale = 1f;
        }

        /// <summary>
        /// The order matters. Keys injected by _OnPressBtn since the last Tick are reset first.
        /// Button state then reads the current interaction type before the window ticks. The
        /// balance countdown runs before auto fight is re-evaluated.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_needReset)
            {
                _ResetAllButtonUp();
            }

            _UpdateHostPlayerBloodBar();

            _UpdateButtonState(deltaTime);

            _UpdateWindow(deltaTime);

            _UpdateBalanceCountdown(deltaTime); // 结算前倒计时

            _UpdateKeyboardInteract(deltaTime);

            // Both hint cooldowns are clamped at zero rather than going negative. OnPressBtnZ
            // tests them with Mathf.Approximately(0, ...), so for example a 1 second cooldown
            // allows the next hint once the ticks have summed to 1 second.
            if (_noCombineSkillHintCd > 0f)
            {
                _noCombineSkillHintCd = Mathf.Max(0, _noCombineSkillHintCd - deltaTime);
            }

            if (_petDeadHintCd > 0f)
            {
                _petDeadHintCd = Mathf.Max(0, _petDeadHintCd - deltaTime);
            }

            _UpdateAutoFight(deltaTime);
        }

        /// <summary>
        /// The F key repeats the direct actions of a pressed A button for chest, gadget, encounter
        /// and fishing interactions. Attack and NPC interaction fall through to default and do
        /// nothing here.
        /// </summary>
        private void _UpdateKeyboardInteract(float deltaTime)
        {
            if (Input.GetKeyDown(KeyCode.F))
            {

                switch (InteractController.Instance.InteractType)
                {
                    case InteractTypeDef.OpenChest:
                    case InteractTypeDef.TriggerGadget:
                        {
                            GameStageUnitManager.Instance.InteractWithCurrentObject();
                        }
                        break;
                    case InteractTypeDef.Encounter:
                        {
                            EncounterUnit enc = ClientStageUnitManager.Instance.GetStageUnit(StageUnitType.Gadget, ClientStageUnitManager.GetEncounterGadgetID()) as EncounterUnit;
                            if (enc != null)
                            {
                                enc.EncounterRevive();
                            }
                        }
                        break;
                    case InteractTypeDef.Fishing:
                        {
                            FishManager.Instance.requestHook();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any button mapped to the skill is null or has an inactive
        /// GameObject, and true when every one is active or when the list is empty. The using block
        /// disposes the list enumerator when the loop ends.
        /// </summary>
        public bool CanJoystickPressBtn(SkillEnum skillEnum)
        {
            var btnList = _window.GetButtonDetail(skillEnum);
            using (List<Window.UISkillButtonWindow.ButtonDetail>.Enumerator etor = btnList)
            {
                while (etor.MoveNext())
                {
                    var btn = etor.Current;
                    if (btn == null || !btn.button.gameObject.GetActiveSelfEx())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A release is always injected as the A key, whatever the interaction type, so a button
        /// held from an attack is still released. A press is sent to the joystick only for Attack
        /// and NPC interaction. The other types act directly and never mark the key for reset.
        /// </summary>
        public void OnPressBtnA(bool pressed)
        {
            if (!pressed)
            {
                // 松开须检测UI上的按钮，防止A作为功能键
                _OnPressBtn(GetKey(SkillButtonType.A), pressed);
                return;
            }

            switch (InteractController.Instance.InteractType)
            {
                case InteractTypeDef.Attack:
                case InteractTypeDef.InteractWithNpc:
                    {
                        _OnPressBtn(GetKey(SkillButtonType.A), pressed);
                    }
                    break;
                case InteractTypeDef.OpenChest:
                    {
                        if (pressed)
                        {
                            GameStageUnitManager.Instance.InteractWithCurrentObject();
                        }
                    }
                    break;
                case InteractTypeDef.TriggerGadget:
                    {
                        if (pressed)
                        {
                            GameStageUnitManager.Instance.InteractWithCurrentObject();
                        }
                    }
                    break;
                case InteractTypeDef.Encounter:
                    {
                        EncounterUnit enc = ClientStageUnitManager.Instance.GetStageUnit(StageUnitType.Gadget, ClientStageUnitManager.GetEncounterGadgetID()) as EncounterUnit;
                        if (enc != null)
                        {
                            enc.EncounterRevive();
                        }
                    }
                    break;
                case InteractTypeDef.Fishing:
                    {
                        FishManager.Instance.requestHook();
                    }
                    break;
                default:
                    // This branch is reached for InteractTypeDef.None or any unlisted type. It
                    // only logs to the error console and performs no action.
                    global::Console.Error.WriteLine("UISkillButtonController.OnPressBtnA InteractType Default  get  InteractTypeDef.None ???");
                    break;
            }
        }

        public void OnPressBtnB(bool pressed)
        {
            _OnPressBtn(GetKey(SkillButtonType.B), pressed);
        }

        public void OnPressBtnX(bool pressed)
        {
            _OnPressBtn(GetKey(SkillButtonType.X), pressed);
        }

        public void OnPressBtnY(bool pressed)
        {
            _OnPressBtn(GetKey(SkillButtonType.Y), pressed);
        }

        /// <summary>
        /// Records the held state that _UpdateButtonStateCombineSkill reads on every tick, where
        /// the combine skill is actually cast. A release only clears that flag. A press on an
        /// active Z button shows at most one hint per second: the missing-skill hint when the
        /// button has no skill ID, or the pet-dead hint when both cooldowns are done but a pet in
        /// the current team is down.
        /// </summary>
        public void OnPressBtnZ(bool pressed)
        {
            _buttonZPressed = pressed;

            if (!pressed)
            {
                return;
            }

            var buttonZ = _window.GetButtonDetail(SkillButtonType.Z);
            {
                if (buttonZ == null || null == buttonZ.button || !buttonZ.button.gameObject.GetActiveSelfEx())
                {
                    return;
                }
            }

            // A skillID of zero or less means no combine skill is assigned to the button.
            if (buttonZ.skillID <= 0)
            {
                if (Mathf.Approximately(0, _noCombineSkillHintCd))
                {
                    MessageHint.Show((string)_noCombineSkillHint);
                    _noCombineSkillHintCd = 1f;
                }
            }
            else
            {
                // The pet-dead hint is only considered once both cooldowns are ready, so pressing
                // Z during a cooldown shows nothing.
                if (_CheckCombineSkillCd())
                {
                    if (!_IsCurrentTeamPetsAllAlive(_GetCurrentPlayerUnit()))
                    {
                        if (Mathf.Approximately(0, _petDeadHintCd))
                        {
                            MessageHint.Show((string)_petDeadHint);
                            _petDeadHintCd = 1f;
                        }
                    }
                }
            }
        }

        public void OnPressBtnC(bool pressed)
        {
            _OnPressBtn(GetKey(SkillButtonType.C), pressed);
        }

        /// <summary>
        /// Stops the host player's combine skill once the window's combine-skill UI effect has
        /// finished.
        /// </summary>
        public void OnPetCombineSkillUIEffectCompleted()
        {
            PetCombineSkillTools.StopHostPlayerPetCombineSkill();
        }

        /// <summary>
        /// Stores the player first, because _InitButtonVaild and _RecoverAutoFightConfig work from
        /// it and the per-tick updates stay idle while _player is null.
        /// </summary>
        public void SetPlayer(Player player)
        {
            _player = player;
            _InitButtonVaild(player);
            _RecoverAutoFightConfig(player);
        }
        public Player GetPlayer()
        {
            return _player;
        }
        /// <summary>
        /// Returns the UI button bound to a skill ID, or null when there is no window or no button
        /// detail matches that ID.
        /// </summary>
        public UIButton GetSkillButton(int skillID)
        {
            if ((bool)_window)
            {
                var BtnDetail = _window.GetButtonDetail(skillID);
                if (BtnDetail != null)
                {
                    return BtnDetail.button;
                }
            }
            return null;
        }

        /// <summary>
        /// Turns off the balance revive option and shows the countdown at once. The countdown is
        /// only armed when the final level tween ends, so it does not start counting during the
        /// tween. The immediate _UpdateBalanceCountdown(0f) call refreshes the display in the same
        /// frame the countdown is armed.
        /// </summary>
        void _onCameraEffectFinished(GameEventArgs args)
        {
            var e = (args as BattleResultCameraEffectFinishedEvent);
            _window.EnableBallanceRevive(false);
            _window.SetBalanceCountdown(e.Countdown);
            _window.StartLevelFinalTween(() =>
            {
                // For example, a Countdown of 5 becomes 5.9999, so the display shows 5 for almost
                // a full second. The value falls below 1 and settles after about 4.9999 seconds.
                _balanceCountdown = e.Countdown + 0.9999f;  // 游戏时间速率不为1时，会有小于1秒时间不刷新的间隙.
                _afterMonsterDeadFired = false;
                _UpdateBalanceCountdown(0f);
            });
        }
        /// <summary>
        /// Runs only while the countdown is positive. When it falls below 1, OnBalanceButtonClicked
        /// sets it to -1, which stops later ticks from firing settlement again.
        /// </summary>
        void _UpdateBalanceCountdown(float deltaTime)
        {
            if (_balanceCountdown > 0f)
            {
                _balanceCountdown -= deltaTime;
                if (_balanceCountdown < 1f)
                {
                    // 进结算
                    OnBalanceButtonClicked();
                }
                else
                {
                    // The display shows the whole seconds left, truncated toward zero and never
                    // below zero.
                    _window.SetBalanceCountdown(Mathf.Max(0, (int)_balanceCountdown));

                    var config = MetadataManager.Instance.GetConfig<ClientConfig>();
                    if (config != null)
                    {
                        // Fires AfterMonsterDeadEvent when the whole seconds left equal half of
                        // leaveStageCountdown, using integer division. Example:
                        // leaveStageCountdown 10 fires it while the display shows 5. It fires
                        // only once per countdown.
                        if (!_afterMonsterDeadFired && (int)_balanceCountdown == (config.leaveStageCountdown / 2))
                        {
                            _afterMonsterDeadFired = true;
                            GameEventManager.Instance.FireEvent(new AfterMonsterDeadEvent(), GameEventManager.Usage.Immediate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The VIP level is cached in a static field with -1 meaning not yet fetched. It is fetched
        /// once, from Lua FunctionUnlock.GetAutoCombatDoubleClientVIPLevel().get(). If that get
        /// does not yield an integer, GetInt32 falls back to 999.
        /// </summary>
        public int GetSpeedX2VIPLevel()
        {
            if (_s_speed2xVipLevel == -1)
            {
                var lua = LuaManager.Instance.GetLuaFunction("FunctionUnlock");
                var mt = lua.CallFunc("GetAutoCombatDoubleClientVIPLevel").GetObject() as LuaTable;
                var fun = mt.GetFunction("get");
                _s_speed2xVipLevel = fun.CallFunc().GetInt32(999);
            }
            return _s_speed2xVipLevel;
        }

        /// <summary>
        /// Speed-up is allowed only while the current player unit exists and is in auto fight, and
        /// its VIP level is at least the required level. For example, VIP 3 against a required 5
        /// returns false.
        /// </summary>
        bool IsCanSpeedX2()
        {
            var playerUnit = _GetCurrentPlayerUnit();
            if (playerUnit != null && playerUnit.AutoFight)
            {
                int vipLevel = playerUnit.player.GetPlayerInfo().VipLevel;
                return vipLevel >= GetSpeedX2VIPLevel();
            }

            return false;
        }

        /// <summary>
        /// Sets the unit's flag and then recomputes the game speed without toggling it and without
        /// a hint.
        /// </summary>
        void _ApplyAutoFight(bool fight, PlayerUnit playerUnit)
        {
            playerUnit.AutoFight = fight;
            _ApplyAutoFightSpeed(false, false);
        }
        /// <summary>
        /// Called to flip between normal and fast auto-fight speed. Unlike other callers, it asks
        /// for the toggle and for the VIP hint.
        /// </summary>
        public void TrySwitchAutoFightSpeed()
        {
            _ApplyAutoFightSpeed(true, true);
        }
        /// <summary>
        /// When the unit is in auto fight and the stage allows speed-up, a VIP level that is too
        /// low forces normal speed and clears the fast flag. Otherwise a toggle is applied if
        /// requested, and Time.timeScale becomes the configured factor (1.5 before load) or 1. When
        /// the unit is not in auto fight, or speed-up is disabled, the time scale drops to 1 but
        /// the fast flag is kept. The player unit is dereferenced without a check, so it must
        /// exist.
        /// </summary>
        public void _ApplyAutoFightSpeed(bool switchSpeed, bool showHint)
        {
            bool isSpeedUpEnable = IsSpeedUpEnable();
            bool isVipCanSU = IsCanSpeedX2();
            var playerUnit = _GetCurrentPlayerUnit();
            bool isAutoFight = playerUnit.AutoFight;
            if (isAutoFight && isSpeedUpEnable)
            {
                if (!isVipCanSU)
                {
                    _autoFightSpeedX2 = false;

                    if (showHint)
                    {
                        // The VIP hint is shown only when the config file's auditType is not
                        // AuditType.AppStore.
                        if (ConfigFileTools.Instance.ConfigFile.auditType != AuditType.AppStore)
                        {
                            MessageHint.Show(_GetAutoFightVIPHintText());
                        }
                    }

                    Time.timeScale = 1f;
                }
                else
                {
                    if (switchSpeed)
                    {
                        _autoFightSpeedX2 = !_autoFightSpeedX2;
                    }

                    Time.timeScale = _autoFightSpeedX2 ? _s_autoFightSpeed : 1f;
                }

                // The saved speed preference is written only on this branch, so leaving auto fight
                // or entering a no-speed-up stage does not overwrite it.
                _autoFightSpeedX2_history = _autoFightSpeedX2;
            }
            else
            {
                Time.timeScale = 1f;
            }
        }
        public bool IsAutoFightSpeedX2()
        {
            return _autoFightSpeedX2;
        }
        /// <summary>
        /// Returns true when no stage or stage template is available. Otherwise it returns the
        /// inverse of the template's disableAutoFightSpeedUp flag.
        /// </summary>
        public bool IsSpeedUpEnable()
        {
            bool res = true;
            if (ClientStageManager.Instance != null &&
                ClientStageManager.Instance.CurrentClientStage != null &&
                ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null)
            {
                res = !ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disableAutoFightSpeedUp;
            }
            return res;
        }

        /// <summary>
        /// Acts only on stages that neither disable nor hide auto fight, and only after the scene
        /// has loaded. If the controller wants auto fight and is in control, but the unit has auto
        /// fight off, each tick keeps the unit off and the game at normal speed. Once the 2 second
        /// counter reports it has been exceeded, the counter is reset and auto fight is switched
        /// back on. In any other case the counter is reset, so the pause restarts from zero next
        /// time.
        /// </summary>
        void _UpdateAutoFight(float deltaTime)
        {
            if (ClientStageManager.Instance != null &&
                ClientStageManager.Instance.CurrentClientStage != null &&
                ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null &&
                !ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disableAutoFight &&
                !ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.hideAutoFight &&
                ClientStageManager.Instance.CurrentClientStage.CurrentScene.IsLoaded)
            {
                if (AutoFight && !OutOfControl)
                {
                    var playerUnit = _GetCurrentPlayerUnit();
                    if (playerUnit != null && !playerUnit.AutoFight)
                    {
                        if (_returnToAutoFight.Increase(deltaTime))
                        {
                            _returnToAutoFight.Reset();
                            _ApplyAutoFight(true, playerUnit);
                        }
                        else
                        {
                            _ApplyAutoFight(false, playerUnit);
                        }
                    }
                }
                else
                {
                    _returnToAutoFight.Reset();
                }
            }
        }

        /// <summary>
        /// If the stage disables or hides auto fight, the wanted state is forced off. Only with
        /// showText set on a stage that is not hidden is the unit turned off and the disabled hint
        /// shown. Otherwise, when auto fight is wanted and the player is in control, a behaviour
        /// tree is built from the stage template when Game.IsWinmainMode() is false, and the unit
        /// is switched on. In every other case the unit is switched off. The window's auto-fight
        /// display is refreshed even when no stage is loaded.
        /// </summary>
        void _OnAutoFightChanged(bool showText)
        {
            if (ClientStageManager.Instance != null &&
                ClientStageManager.Instance.CurrentClientStage != null &&
                ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null)
            {
                var playerUnit = _GetCurrentPlayerUnit();
                if (ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disableAutoFight ||
                    ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.hideAutoFight)
                {
                    _autoFight = false;

                    // On a stage that hides auto fight, the unit's own flag is left untouched here
                    // and no hint is shown.
                    if (showText && !ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.hideAutoFight)
                    {
                        _ApplyAutoFight(false, playerUnit);
                        MessageHint.Show(_GetDisableAutoFightHintText());
                    }
                }
                else if (AutoFight && !OutOfControl)
                {
                    bool isWinmain = !Game.IsWinmainMode();
                    if (isWinmain &&
                        ClientStageManager.Instance != null &&
                        ClientStageManager.Instance.CurrentClientStage != null &&
                        ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null)
                    {
                        BehaviourTree tree = PlannerUtility.CreateBehaviourTree(ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate);
                        playerUnit.autoFight.SetBehaviourTree(tree, true);
                    }

                    _ApplyAutoFight(true, playerUnit);
                }
                else
                {
                    _ApplyAutoFight(false, playerUnit);
                }
            }

            if (_window != null)
            {
                _window.RefreshAutoFight();
            }
        }
        /// <summary>
        /// Setting the countdown to -1 stops _UpdateBalanceCountdown before the Lua handler runs,
        /// so settlement is requested only once. This holds whether the player clicks the button or
        /// the countdown expires.
        /// </summary>
        public void OnBalanceButtonClicked()
        {
            _balanceCountdown = -1;

            var func = GameEventSwitch.Instance.GetLuaFireEvent();
            if (func != null)
            {
                func.CallAction("l_on_balance_button_click");
            }
            else
            {
                global::Console.Error.WriteLine("方法 l_on_balance_button_click 没有找到");
            }
        }

        // 初始化
        private void _InitButtonVaild(Player player)
        {
            // A null player leaves the buttons untouched. WeaponPower uses unlock level 0, so it
            // is unlocked at any player level. The three professional slots use the career's
            // configured unlock levels, and combine-skill buttons are then marked unlocked.
            if (player != null)
            {
                SkillSlotUnlockLevelConfig configSkillSlotUnlockLevel = MetadataManager.Instance.GetConfig<SkillSlotUnlockLevelConfig>();
                SkillSlotUnlockLevelConfig.SlotLevelConfig careerSlotLevelConfig = configSkillSlotUnlockLevel.GetCareerSlotLevelConfig(player.Career).slot_unlocked_levels;

                _InitButtonVaild(player, SkillEnum.WeaponPower, 0);
                _InitButtonVaild(player, SkillEnum.ProfessionalSkill0, careerSlotLevelConfig.major_slot1_level);
                _InitButtonVaild(player, SkillEnum.ProfessionalSkill1, careerSlotLevelConfig.major_slot2_level);
                _InitButtonVaild(player, SkillEnum.ProfessionalSkill2, careerSlotLevelConfig.major_slot3_level);

                _InitCombineSkillButtonValid();
            }
        }

        /// <summary>
        /// Applies to every button mapped to the skill slot. Unlocked means the slot level is not
        /// above the player level. The icon appears only when _GetSkill finds a skill, and the
        /// button is enabled only when both hold. For example, a slot level of 10 with a player at
        /// level 9 leaves the button locked and disabled even if the skill exists.
        /// </summary>
        private void _InitButtonVaild(Player player, SkillEnum skillEnum, int level)
        {
            foreach (var btnType in GetButtons(skillEnum))
            {
                if (_window != null)
                {
                    var btn = _window.GetButtonDetail(btnType);
                    if (btn != null)
                    {
                        bool unlocked = level <= player.Level;
                        Unique.Skill.Skill skill = _GetSkill(player, skillEnum);
                        bool xisActived = skill != null;       // 这个按钮处于激活状态

                        btn.SetUnlock(unlocked);
                        btn.SetSkillIconVisible(xisActived);

                        bool buttonEnable = xisActived && unlocked;
                        btn.SetEnable(buttonEnable);
                    }
                }
            }
        }

        /// <summary>
        /// Combine-skill buttons are always marked unlocked. Whether they can be used is worked out
        /// each tick in _UpdateButtonStateCombineSkill.
        /// </summary>
        private void _InitCombineSkillButtonValid()
        {
            if (_window == null) return;

            foreach (var btnType in GetButtons(SkillEnum.PetCombineSkill))
            {
                var btn = _window.GetButtonDetail(btnType);
                if (btn == null)
                {
                    continue;
                }

                btn.SetUnlock(true);
            }
        }
        private void _UpdateWindow(float deltaTime)
        {
            if (null != _window)
            {
                _window.Tick(deltaTime);
            }
        }

        /// <summary>
        /// Passes the interaction type captured in the last _UpdateButtonState call to the window,
        /// which sets how the A button looks for that interaction.
        /// </summary>
        public void _UpdateAttackButton()
        {
            if (_window != null)
            {
                _window.UpdateAttackButton(_interactType);
            }
        }

        // 血条
        private void _UpdateHostPlayerBloodBar()
        {
            if (_player != null)
            {
            }
        }

        /// <summary>
        /// Resets only the keys that _OnPressBtn marked, then clears _needReset so the loop does
        /// not run again until the next press.
        /// </summary>
        private void _ResetAllButtonUp()
        {
            for (int i = 0; i < _resetMark.Length; i++)
            {
                _ResetButtonUp((VirtualJoystickKey)i);
            }
            _needReset = false;
        }
        /// <summary>
        /// The interaction type is read each tick. The A button shows skill state only during
        /// Attack interaction, and otherwise the window shows the interaction on it. B, C, X and Y
        /// always reflect their skills, and Z is handled separately.
        /// </summary>
        private void _UpdateButtonState(float deltaTime)
        {
            _interactType = InteractController.Instance.InteractType;

            // A 按钮热区
            if (_interactType == InteractTypeDef.Attack)
            {
                _UpdateButtonState(SkillButtonType.A, deltaTime);
            }
            else
            {
                _UpdateAttackButton();
            }

            _UpdateButtonState(SkillButtonType.B, deltaTime);
            _UpdateButtonState(SkillButtonType.C, deltaTime);
            _UpdateButtonState(SkillButtonType.X, deltaTime);
            _UpdateButtonState(SkillButtonType.Y, deltaTime);
            _UpdateButtonStateCombineSkill(deltaTime);
        }

        /// <summary>
        /// The key is injected right away and marked, so Tick resets it at its next start. The key
        /// value must be 0 to 5 to fit _resetMark.
        /// </summary>
        private void _OnPressBtn(VirtualJoystickKey key, bool pressed)
        {
            VirtualJoystick.InjectUIKeyButton(key, pressed);
            _needReset = true;
            _resetMark[(int)key] = true;
        }
        private void _ResetButtonUp(VirtualJoystickKey key)
        {
            if (_resetMark[(int)key])
            {
                VirtualJoystick.ResetUIKeyButton(key);
                _resetMark[(int)key] = false;
            }
        }

        /// <summary>
        /// Returns true only when the current team's skill cooldown and the common skill cooldown,
        /// both normalised, are approximately zero. It returns false when there is no player unit
        /// or it has no pit.
        /// </summary>
        private bool _CheckCombineSkillCd()
        {
            var hpUnit = _GetCurrentPlayerUnit();
            if (hpUnit != null && hpUnit.pit != null)
            {
                var teamId = hpUnit.pit.CurrentTeamId;
                float cd = hpUnit.pit.GetSkillCdNormalized(teamId);
                float ccd = hpUnit.pit.GetCommonSkillCdNormalized();
                return Mathf.Approximately(0f, cd) && Mathf.Approximately(0f, ccd);
            }
            return false;
        }
        /// <summary>
        /// Finds the pet at the current team's current order index and looks up its
        /// PetCombineSkillId. The icon shows only when the pet has that skill, but the button stays
        /// enabled so presses still reach OnPressBtnZ for hints. Casting needs both team pets
        /// alive, no combine effect running, a ready skill and both cooldowns at zero. While Z
        /// stays held, the cast is tried again on every tick that these conditions hold.
        /// </summary>
        private void _UpdateButtonStateCombineSkill(float deltaTime)
        {
            if (_window == null || _player == null)
            {
                return;
            }

            var zButton = _window.GetButtonDetail(SkillButtonType.Z);
            if (zButton == null)
            {
                return;
            }

            var hpUnit = _GetCurrentPlayerUnit();
            var pet = _GetCurrentPet(hpUnit);
            int skillId = pet == null ? 0 : pet.GetCharacterData().PetCombineSkillId;
            var skill = pet == null ? null : pet.GetSkill(skillId, true);

            bool csiActived = skill != null;       // 这个按钮处于激活状态: 服务器发回了技能ID，技能指示的相关数据显示也需要。
            zButton.SetSkillIconVisible(csiActived);

            zButton.SetEnable(true);

            bool canCastThisSkill = false;

            if (hpUnit != null && hpUnit.pit != null)
            {
                var teamId = hpUnit.pit.CurrentTeamId;
                float cd = hpUnit.pit.GetSkillCdNormalized(teamId);
                float ccd = hpUnit.pit.GetCommonSkillCdNormalized();

                canCastThisSkill = _IsCurrentTeamPetsAllAlive(hpUnit)
                    && !_window.IsPetCombineSkillGfxControllerRunning
                    && _CheckSkillStatus(pet, skill)
                    && Mathf.Approximately(ccd, 0f)
                    && Mathf.Approximately(cd, 0f)
                    ;

                // The cast mask applies only when a combine skill is present. Without one the
                // button is shown unmasked.
                zButton.SetEnableMask(csiActived ? canCastThisSkill : true);

                var skillDisplay = null as SkillDisplayTemplate;

                if (skill != null)
                {   // try set button icon
                    if ((skillDisplay = SkillDisplayTemplate.GetSkillDisplayTemplate(skill.ID)) != null)
                    {
                        zButton.SetSkillIcon(skill.ID, skillDisplay.icon_texture_path);
                    }
                    else
                    {
                        zButton.SetSkillIcon(0, string.Empty);
                    }
                }
                else
                {   // 不管是否读取到技能配表，有冷却还是要显示
                    // The icon is cleared here, but the cooldown amounts below are still set so
                    // cooldowns stay visible.
                    zButton.SetSkillIcon(0, string.Empty);
                }

                // The common cooldown is passed inverted and the team cooldown as is. For example,
                // a ccd of 0.25 gives a common fill of 0.75, while a cd of 0.25 is passed as 0.25.
                zButton.SetCommonCooldownAmount(1f - ccd);
                zButton.SetCooldownAmount(cd);

                if (_buttonZPressed)
                {
                    if (canCastThisSkill && !_window.IsPetCombineSkillGfxControllerRunning)
                    {
                        PetCombineSkillTools.CastHostPlayerPetCombineSkill();
                        _window.OnRequestUsePetCombineSkill();
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the host player from HostPlayerController, falls back to PlayerManager's host
        /// player ID, and returns that player's unit, which may be null.
        /// </summary>
        private PlayerUnit _GetCurrentPlayerUnit()
        {
            var hp = HostPlayerController.GetHostPlayer();
            int hpid = hp == null ? PlayerManager.Instance.GetHostPlayer().ID : hp.ID;
            return PlayerUnitTools.GetPlayerUnit(hpid);
        }

        /// <summary>
        /// Reads the current team ID, looks up that team's current order index in CurrentPetOrders,
        /// and returns that slot's character as a Pet. It returns null when the unit, its pit, the
        /// pet unit or its character is missing, or when the character is not a Pet.
        /// </summary>
        private Pet _GetCurrentPet(PlayerUnit hostPlayerUnit)
        {
            if (hostPlayerUnit != null && hostPlayerUnit.pit != null)
            {
                int teamId = hostPlayerUnit.pit.CurrentTeamId;
                int orderIdx = hostPlayerUnit.pit.CurrentPetOrders[teamId];
                var petUnit = hostPlayerUnit.pit.GetPetUnit(teamId, orderIdx);
                if (petUnit != null && petUnit.ClientCharacter != null)
                {
                    return petUnit.ClientCharacter as Pet;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks pet slots 0 and 1 of the current team, and a missing slot or character counts as
        /// not alive. Both the unit and its pit are dereferenced without checks, so callers must
        /// pass a unit whose pit is set.
        /// </summary>
        private bool _IsCurrentTeamPetsAllAlive(PlayerUnit hostPlayerUnit)
        {
            int teamId = hostPlayerUnit.pit.CurrentTeamId;
            var pet0 = hostPlayerUnit.pit.GetPetUnit(teamId, 0);
            var pet1 = hostPlayerUnit.pit.GetPetUnit(teamId, 1);
            bool allalive = true;
            allalive = allalive && (pet0 != null && pet0.ClientCharacter != null && !pet0.ClientCharacter.IsDead());
            allalive = allalive && (pet1 != null && pet1.ClientCharacter != null && !pet1.ClientCharacter.IsDead());

            return allalive;
        }

        /// <summary>
        /// Returns early when the window, the player or the button detail is missing. A button with
        /// no skill for its slot is disabled, loses its icon and shows no cooldown. Otherwise the
        /// cast mask, the icon and the cooldown are set. The career's reason text may then be
        /// shown, at most once per DisplayCDTime for each button.
        /// </summary>
        private void _UpdateButtonState(SkillButtonType key, float deltaTime)
        {
            if (_window == null)
            {
                return;
            }

            if (_player == null)
            {
                return;
            }

            var button = _window.GetButtonDetail(key);
            if (button == null)
            {
                return;
            }

            Unique.Skill.Skill skill = _GetSkill(_player, SkillButtonToSkillEnumMapping.Instance.GetSkillEnum(key));

            bool isActived = (skill != null);       // 这个按钮处于激活状态

            button.SetEnable(isActived);
            button.SetSkillIconVisible(isActived);

            if (!isActived)
            {
                button.SetCooldownAmount(0f);
                return;
            }

            int _out_reasonid_;
            bool canCastThisSkill = _CanCastSkill(_player, skill, out _out_reasonid_);

            button.SetEnableMask(isActived ? canCastThisSkill : true);

            var skillDisplay = SkillDisplayTemplate.GetSkillDisplayTemplate(skill.ID);

            if (skillDisplay != null)
            {
                button.SetSkillIcon(skill.ID, skillDisplay.icon_texture_path);
            }
            else
            {
                // Only counts down the shared static counter and takes no other action. The icon
                // keeps whatever it showed before.
                if ((_show_error_count = _show_error_count - 1) > 0)
                {
                }
            }

            // The fill uses the smaller of the skill's normalised cool time and the transform cool
            // time. For example, 0.3 and 0.8 give 1 - 0.3 = 0.7.
            if (skill.IsCooling || _player.IsTransCooling())
            {
                button.SetCooldownAmount(1.0f - System.Math.Min(skill.CurrentNormalizedCoolTime, _player.CurrentTransCoolTime()));
            }
            else
            {
                button.SetCooldownAmount(0.0f);
            }

            {
                Counter counter;

                // Each button key gets its own counter the first time it is seen, built from the
                // career reason config's DisplayCDTime, so one button's text does not hold back
                // another's.
                if (_castSkillInfoCounters.ContainsKey((int)key) == false)
                {
                    var newCounter = new Counter(_reasonConfig.DisplayCDTime);

                    _castSkillInfoCounters[(int)key] = newCounter;

                    counter = newCounter;
                }
                else
                {
                    counter = _castSkillInfoCounters[(int)key];
                }

                // Text is shown only while the button is held, cannot cast, has a reason ID above
                // zero, and its counter has run out. Reason ID n maps to entry n - 1 of the
                // career's reason list. The counter is advanced after this test on every tick,
                // whether or not text was shown.
                if (canCastThisSkill == false && _out_reasonid_ > 0 && button.button.state == UIButtonColor.State.Pressed && counter.IsExceed())
                {
                    counter.Reset();
                    var reason = _reasonConfig.GetReason(_out_reasonid_ - 1);
                    if (!string.IsNullOrEmpty(reason))
                    {

                        UIControllerManager.Instance.GetController<UISequenceTextController>().ShowText(reason, _reasonConfig.DisplayTime);
                    }
                }

                counter.Increase(deltaTime);
            }
        }

        /// <summary>
        /// Rejects a null caster or skill, a skill still cooling or already in effect, and any
        /// caster for which CastSkillRequirement returns a value other than 0.
        /// </summary>
        private static bool _CheckSkillStatus(Character caster, Unique.Skill.Skill skill)
        {
            if (caster == null || skill == null)
            {
                return false;
            }

            if (skill.IsCooling)
            {
                return false;
            }

            if (skill.IsEffecting)
            {
                return false;
            }

            if (caster.CastSkillRequirement(skill) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The reason is always set to 0 here. After the basic status check, the Attack state
        /// always allows a cast. When the caster has a skill in effect, the CastSkill and
        /// ChargeSkill states apply their own rules, and every other state allows the cast.
        /// </summary>
        private static bool _CanCastSkill(Character caster, Unique.Skill.Skill skill, out int reason)
        {
            reason = 0;

            if (!_CheckSkillStatus(caster, skill))
            {
                return false;
            }

            FSMStateType fsm = caster.GetFSMState();

            // G29 - 攻击过程中，技能键一直可点击
            if (fsm == FSMStateType.Attack) return true;

            // 释放技能中，根据状态判断是否能允许释放其它技能(默认是可以获取当前技能的)
            Unique.Skill.Skill currentSkill;
            bool isLoopEnd;
            if (caster.GetEffectingSkill(out currentSkill, out isLoopEnd))
            {
                switch (fsm)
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

            return true;
        }

        private static bool _CanCastSkill_AttackState(Player player, Unique.Skill.Skill skill, Unique.Skill.Skill currentSkill)
        {
            return true;
        }

        /// <summary>
        /// If the current skill loops, a new skill is allowed only before the loop has ended and
        /// only when the helper allows it. A skill that does not loop goes straight to the helper.
        /// Either skill being null allows the cast.
        /// </summary>
        private static bool _CanCastSkill_CastSkillState(Unique.Skill.Skill skill, Unique.Skill.Skill currentSkill, bool isLoopEnd)
        {
            if (skill != null
                  && currentSkill != null)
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
        /// While charging, only the skill being charged, matched by ID, may be cast again. A null
        /// on either side allows it.
        /// </summary>
        private static bool _CanCastSkill_ChargeSkillState(Unique.Skill.Skill skill, Unique.Skill.Skill currentSkill)
        {
            if (currentSkill != null && skill != null && currentSkill.ID != skill.ID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A looping current skill decides through CanInterrupt. Otherwise an EffectiveTime below
        /// 0.8 always allows the cast. Past that, a skill still in effect decides through
        /// CanInterrupt, and anything else allows it. For example, 0.5 allows the cast, while 1.2
        /// on a skill in effect depends on CanInterrupt.
        /// </summary>
        private static bool _CanCastSkillHelper(Unique.Skill.Skill skill, Unique.Skill.Skill currentSkill)
        {
            if (currentSkill != null)
            {
                if (currentSkill.IsLoop)
                {
                    return currentSkill.CanInterrupt();
                }
                else if (currentSkill.EffectiveTime < 0.8f)
                {
                    return true;
                }
                else if (currentSkill.IsEffecting)
                {
                    return currentSkill.CanInterrupt();
                }
            }

            return true;
        }

        /// <summary>
        /// Maps a button slot to the player's skill. While transforming, the three professional
        /// slots use the transform skills at the same index and WeaponPower becomes the
        /// stop-transform skill. PetCombineSkill only logs and returns null, because that skill
        /// comes from the pet. Any other slot gets normal attack skill 0, and a null player gives
        /// null.
        /// </summary>
        private Unique.Skill.Skill _GetSkill(Player player, SkillEnum skillEnum)
        {
            if (player != null)
            {
                Unique.Skill.Skill skill = null;
                bool isTransformating = player.IsTransformating();

                // 获取按钮对应的技能
                if (skillEnum == SkillEnum.ProfessionalSkill0)
                {
                    if (isTransformating)
                    {
                        skill = player.GetTransformSkill(0);
                    }
                    else
                    {
                        skill = player.GetProfessionalSkill(0);
                    }
                }
                else if (skillEnum == SkillEnum.ProfessionalSkill1)
                {
                    if (isTransformating)
                    {
                        skill = player.GetTransformSkill(1);
                    }
                    else
                    {
                        skill = player.GetProfessionalSkill(1);
                    }
                }
                else if (skillEnum == SkillEnum.ProfessionalSkill2)
                {
                    if (isTransformating)
                    {
                        skill = player.GetTransformSkill(2);
                    }
                    else
                    {
                        skill = player.GetProfessionalSkill(2);
                    }
                }
                else if (skillEnum == SkillEnum.WeaponPower)
                {
                    if (isTransformating)
                    {
                        skill = player.GetStopTransformSkill();
                    }
                    else
                    {
                        skill = player.GetWeaponPower(0);
                    }
                }
                else if (skillEnum == SkillEnum.PetCombineSkill)
                {
                    global::Console.Error.WriteLine("不再此处取合体技能一项");
                }
                else
                {
                    skill = player.GetNormalAttackSkills(0);
                }

                return skill;
            }

            return null;
        }

        /// <summary>
        /// Copies the phone, small pad and pad layouts into static arrays on SkillButtonAdjuster.
        /// Each array is written in the fixed order radius, button height, angle, angle1, angle2,
        /// so that order must be kept.
        /// </summary>
        private void _InitSkillButtonConfig()
        {
            var clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();

            var constant_phone = clientConfig.VirtualController.Phone;
            Window.SkillButtonAdjuster.constants_phone = new float[]{
                    constant_phone.radius_cm, constant_phone.buttonHeight_cm, constant_phone.angle, constant_phone.angle1, constant_phone.angle2
                };

            var constant_pad_small = clientConfig.VirtualController.PadSmall;
            Window.SkillButtonAdjuster.constants_pad_small = new float[]{
                    constant_pad_small.radius_cm, constant_pad_small.buttonHeight_cm, constant_pad_small.angle, constant_pad_small.angle1, constant_pad_small.angle2
                };

            var constant_pad = clientConfig.VirtualController.Pad;
            Window.SkillButtonAdjuster.constants_pad = new float[]{
                    constant_pad.radius_cm, constant_pad.buttonHeight_cm, constant_pad.angle, constant_pad.angle1, constant_pad.angle2
                };
        }

        /// <summary>
        /// Converts a button type to its skill slot, then to a joystick key through the host
        /// player's key parser.
        /// </summary>
        public static VirtualJoystickKey GetKey(SkillButtonType key)
        {
            var _parser = HostPlayerController.GetKeyParser();
            return _parser.GetKey(SkillButtonToSkillEnumMapping.Instance.GetSkillEnum(key));
        }
        /// <summary>
        /// Because this is an iterator, the mapping lookup runs when enumeration starts, not when
        /// the method is called, and the enumerator can be walked only once.
        /// </summary>
        public static IEnumerable<SkillButtonType> GetButtons(SkillEnum btn)
        {
            var buttons = SkillButtonToSkillEnumMapping.Instance.GetButtons(btn);
            while (buttons.MoveNext()) yield return buttons.Current;
        }

        /// <summary>
        /// The emberblade set is the default, so careers not listed in the switch keep it. The
        /// other four careers get their own reason set, and the two Z-button hints are read from
        /// the same config.
        /// </summary>
        void _InitLocaleTextReasons()
        {
            var config = MetadataManager.Instance.GetConfig<UISkillButtonWindowLocaleConfig>();

            _reasonConfig = config.emberblade;

            var hostPlayer = PlayerManager.Instance.GetHostPlayer();
            switch (hostPlayer.Career)
            {
                case CareerType.ChargeSwordsMan:
                    _reasonConfig = config.emberblade;
                    break;
                case CareerType.Auxiliary:
                    _reasonConfig = config.engineer;
                    break;
                case CareerType.ElusiveDualBlade:
                    _reasonConfig = config.kitsune;
                    break;
                case CareerType.Summoner:
                    _reasonConfig = config.doll;
                    break;
                default:
                    break;
            }

            _noCombineSkillHint = config.hintNoCombineSkill;
            _petDeadHint = config.hintPetDead;
        }

        /// <summary>
        /// The text is built once and kept in a static field. It starts as the built-in default. In
        /// Winmain mode, a non-empty Lua charset string replaces it, formatted with the required
        /// VIP level. If formatting throws, the error is logged and the default stays.
        /// </summary>
        string _GetAutoFightVIPHintText()
        {
            if (string.IsNullOrEmpty(_s_autoFightVIPHintText))
            {
                _s_autoFightVIPHintText = "VIP LEVEL {0} CAN ENABLE DOUBLE AFK SPEED";

                if (Game.IsWinmainMode())
                {
                    var func = LuaManager.Instance.GetLuaFunction("charset");
                    var mt = func.CallFunc("get_utf8_default").GetObject() as LuaTable;
                    string hintFormat = (string)mt["str_double_speed_autofight"];

                    if (!string.IsNullOrEmpty(hintFormat))
                    {
                        try
                        {
                            _s_autoFightVIPHintText = string.Format(hintFormat, GetSpeedX2VIPLevel());
                        }
                        catch (Exception e)
                        {
                            global::Console.Error.WriteLine(e);
                            global::Console.Error.WriteLine("UISkillButtonController._GetAutoFightVIPHintText => config error");
                        }
                    }
                }
            }

            return _s_autoFightVIPHintText;
        }

        /// <summary>
        /// Works like the VIP hint but without formatting: a non-empty Lua charset string replaces
        /// the built-in default only in Winmain mode, and the result is kept in a static field.
        /// </summary>
        string _GetDisableAutoFightHintText()
        {
            if (string.IsNullOrEmpty(_s_disableAutoFightText))
            {
                _s_disableAutoFightText = "THE MODE HAS NO AUTO ATTACK";

                if (Game.IsWinmainMode())
                {
                    var func = LuaManager.Instance.GetLuaFunction("charset");
                    var mt = func.CallFunc("get_utf8_default").GetObject() as LuaTable;
                    string hintText = (string)mt["str_nopvefightauto"];

                    if (!string.IsNullOrEmpty(hintText))
                    {
                        _s_disableAutoFightText = hintText;
                    }
                }
            }

            return _s_disableAutoFightText;
        }

        /// <summary>
        /// The setter stores the wanted state and applies it, showing the disabled hint where
        /// relevant, then saves the value that was asked for. _OnAutoFightChanged can force
        /// _autoFight back to false, so the speed preference is saved only when auto fight is still
        /// on afterwards.
        /// </summary>
        public bool AutoFight
        {
            get
            {
                return _autoFight;
            }
            set
            {
                _autoFight = value;

                _OnAutoFightChanged(true);

                _autoFight_history = value;

                if (value && _autoFight)
                {
                    _autoFightSpeedX2_history = _autoFightSpeedX2;
                }
            }
        }

        /// <summary>
        /// Re-applies auto fight whenever control is lost or regained. No hint is shown, because
        /// showText is false.
        /// </summary>
        public bool OutOfControl
        {
            get
            {
                return _outOfControl;
            }
            set
            {
                _outOfControl = value;
                _OnAutoFightChanged(false);
            }
        }

        /// <summary>
        /// Reads the room type from Lua Battle.GetRoomType().get(). It returns 0 when the table or
        /// getter is missing, or when the getter does not yield an integer.
        /// </summary>
        private int _getRoomType()
        {
            int roomType = 0;
            LuaFunction luaFun = LuaManager.Instance.GetLuaFunction("Battle");
            LuaResult result = luaFun.CallFunc("GetRoomType");
            LuaTable mytable = result.GetObject() as LuaTable;
            if (mytable != null)
            {
                LuaFunction fun = mytable.GetFunction("get");
                if (fun != null)
                {
                    roomType = fun.CallFunc().GetInt32(0);
                }
            }
            return roomType;
        }
        /// <summary>
        /// Sends the death request to the game and then hides this panel.
        /// </summary>
        public void RequestDead()
        {
            Game.Instance.RequestBattleDead();
            setVisible(false);
        }
        /// <summary>
        /// Revives when the bag holds at least one revive item or the player's diamonds cover the
        /// configured cost. Otherwise it shows the Lua charset text for a missing revive item.
        /// </summary>
        public void RequestToRevive()
        {
            if (_GetReviveItemCount() > 0 || PlayerInfoManager.Instance.GetHostPlayerInfo().MoneyDiamond >= GetReviveCost())
            {
                Game.Instance.RequestBattleRevive();
            }
            else
            {
                var func = LuaManager.Instance.GetLuaFunction("charset");
                var mt = func.CallFunc("get_utf8_default").GetObject() as LuaTable;
                string hintText = (string)mt["str_lack_of_revive_item"];

                MessageHint.Show(hintText);
            }
        }

        public int GetReviveCost()
        {
            var clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
            return clientConfig.resurrection.rmbCost;
        }

        /// <summary>
        /// Restores the saved fast-speed flag only on stages that allow speed-up. It restores
        /// AutoFight only on stages that allow auto fight, going through the setter, which applies
        /// the value and saves it again.
        /// </summary>
        void _RecoverAutoFightConfig(Player player)
        {
            if (player != null &&
                ClientStageManager.Instance != null &&
                ClientStageManager.Instance.CurrentClientStage != null &&
                ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate != null)
            {
                var clientStageTemplate = ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate;

                if (!clientStageTemplate.disableAutoFightSpeedUp)
                {
                    _autoFightSpeedX2 = _autoFightSpeedX2_history;
                }

                if (!clientStageTemplate.disableAutoFight)
                {
                    AutoFight = _autoFight_history;
                }
            }
        }

        /// <summary>
        /// Shows the item style with a cost of 1 when a revive item exists, and otherwise the RMB
        /// style with the configured resurrection cost.
        /// </summary>
        public void CheckReiveItem()
        {
            int itemCount = _GetReviveItemCount();
            if (itemCount > 0)
            {
                _window.SetRevivieSprite(Window.UISkillButtonWindow.Style.Item);
                _window.SetReviveCost(1);
            }
            else
            {
                _window.SetRevivieSprite(Window.UISkillButtonWindow.Style.RMB);
                _window.SetReviveCost(GetReviveCost());
            }
        }

        /// <summary>
        /// Sums the stack counts of every SPECIAL bag item whose PropsItemTemplate has sub_type 7.
        /// For example, stacks of 2 and 1 give 3, and an empty bag gives 0.
        /// </summary>
        private int _GetReviveItemCount()
        {
            PlayerBag playerBag = BagManager.Instance.GetPlayerBag();
            var bagItems = new List<StockItem>();

            playerBag.CollectBagItemsAndSort(bagItems, (item) =>
            {
                return item.GetItemType() == StockItemType.SPECIAL && (item.GetTemplate() as PropsItemTemplate).sub_type == 7;
            });

            int count = 0;
            for (int i = 0; i < bagItems.Count; i++)
            {
                count += bagItems[i].GetCount();
            }

            return count;
        }

        /// <summary>
        /// Saved per role through GameUserConfigManager as 1 or 0, and reads default to 0, meaning
        /// off. The key is a fixed string, so changing it would lose existing saved values.
        /// </summary>
        bool _autoFight_history
        {
            get
            {
                return GameUserConfigManager.Instance.LoadRoleValue("Client.UI.Controller.UISkillButtonController._autoFight_history", 0) == 1;
            }
            set
            {
                GameUserConfigManager.Instance.SaveRoleValue("Client.UI.Controller.UISkillButtonController._autoFight_history", value ? 1 : 0);
            }
        }

        /// <summary>
        /// Stored the same way as the auto-fight preference: 1 or 0 per role, with 0 (normal speed)
        /// when nothing has been saved.
        /// </summary>
        bool _autoFightSpeedX2_history
        {
            get
            {
                return GameUserConfigManager.Instance.LoadRoleValue("Client.UI.Controller.UISkillButtonController._autoFightSpeedX2_history", 0) == 1;
            }
            set
            {
                GameUserConfigManager.Instance.SaveRoleValue("Client.UI.Controller.UISkillButtonController._autoFightSpeedX2_history", value ? 1 : 0);
            }
        }

        Unique.Counter _returnToAutoFight;

        /// <summary>
        /// Set by any UI key injection and cleared by _ResetAllButtonUp. Together with _resetMark
        /// it decides which keys Tick resets.
        /// </summary>
        private bool _needReset;
        private bool[] _resetMark;
        private Player _player;            // 玩家

        private Client.Stages.InteractTypeDef _interactType;                // A按钮的交互类型

        private Dictionary<int, Counter> _castSkillInfoCounters;            // 提示技能释放不可用的变量
        Metadata.CareerSkillButtonLocaleConfig _reasonConfig;               // 提示技能释放不可用的提示位置

        Metadata.LocaleText _noCombineSkillHint;                            // 合体技能未拥有时提示
        Metadata.LocaleText _petDeadHint;                                   // 合体技能某一宠物死亡时提示

        float _noCombineSkillHintCd;                                        // 合体技能未拥有时冷却时间
        float _petDeadHintCd;                                               // 合体技能某一宠物死亡时冷却时间

        float _balanceCountdown;                                            // 结算前倒数
        /// <summary>
        /// Makes sure AfterMonsterDeadEvent fires only once per countdown. It is cleared each time
        /// a countdown is armed.
        /// </summary>
        bool _afterMonsterDeadFired;

        bool _autoFight;                                                    // 是否自动战斗
        bool _outOfControl;                                                 // 是否失去控制

        bool _autoFightSpeedX2;                                             // 是否2倍速
        static string _s_disableAutoFightText;
        static string _s_autoFightVIPHintText;
        /// <summary>
        /// -1 means the VIP level has not been fetched from Lua yet.
        /// </summary>
        static int _s_speed2xVipLevel = -1;
        /// <summary>
        /// The fallback speed-up factor, replaced by the configured autoFightSpeed in _OnLoadImpl.
        /// </summary>
        static float _s_autoFightSpeed = 1.5f;

        /// <summary>
        /// Set on both press and release by OnPressBtnZ and read on every tick, so a held Z keeps
        /// retrying the cast.
        /// </summary>
        bool _buttonZPressed;                                               // 按下时，由某些条件决定是否真心想做某Code
    }
}
