/*
 * Drives the in-battle skill button panel: it picks a phone or pad button root by screen size,
 * wraps each found button (A, B, C, X, Y, Z) in a ButtonDetail stored by button type, and forwards
 * presses to the controller. Controller code pushes icons, cooldown fills and enable states back
 * through GetButtonDetail lookups. The same window runs the leave/balance panel: a position tween,
 * a button that either ends the level or asks to revive, and a team-battle countdown that requests
 * death once every room member is dying. _InitialiseImpl must run before show, Tick or any public
 * setter, since all of them use the fields it resolves. While shown, the window is also a plugin
 * of the shared joystick mask, so touches on the buttons are not read as movement.
 */
namespace Client.UI.Window
{
    using System.Collections.Generic;
    using Client.Character;
    using Client.Stages;
    using Client.UI.Controller;
    using LuaDelegate;
    using Lua;
    using Metadata;
    using Unique;
    using Unique.UIEngine;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Implements IIgnoreAxisRegionChecker so ClientSkillButtonMask can ask, per touch, whether the
    /// touch lands on this panel's click mask area. The window joins the mask's plugins in
    /// _OnShowImpl and leaves them in _OnHideImpl and _DisposeImpl.
    /// </summary>
    public class UISkillButtonWindow : UIWindow<UISkillButtonWindow, UISkillButtonController>, VirtualJoystick.IIgnoreAxisRegionChecker
    {
        #region Layout

        [UILayout]
        public new class Layout
        {
            /// <summary>
            /// Only one of these two roots is active at a time, chosen in _GetSkillButtonRoot;
            /// every skill button and the click mask area are searched under the active one.
            /// </summary>
            public static readonly string Transform_SkillButtonRoot_Phone = "Root_Sample_Phone";
            public static readonly string Transform_SkillButtonRoot_Pad = "Root_Sample_Pad";

            public static readonly string Button_A = "Button_A";
            public static readonly string Sprite_Button_A = "Sprite_Attack";
            public static readonly string Sprite_Button = "Sprite_Button";
            /// <summary>
            /// Loaded as the icon mask each time a new icon texture is loaded, so every icon gets
            /// the same mask.
            /// </summary>
            public static readonly string SkillMaskIconPath = "UI/Skill/SkillIcon/Ico_MaskPer.png";
            public static readonly string Button_B = "Button_B";
            public static readonly string Button_C = "Button_C";
            public static readonly string Button_X = "Button_X";
            public static readonly string Button_Y = "Button_Y";
            public static readonly string Button_Z = "Button_Z";
            public static readonly string Transform_SkillButtonClickMaskArea = "Transform_SkillButtonClickMaskArea";
            public static readonly string Sprite_Lock = "Sprite_Lock";
            public static readonly string Sprite_ButtonCooldown = "Sprite_ButtonCooldown";
            public static readonly string Sprite_Disabled = "Sprite_Disabled";
            public static readonly string Sprite_Team_Revive = "Sprite_Team_Revive";
            public static readonly string Sprite_Attack = "Sprite_Attack";
            public static readonly string Sprite_Use = "Sprite_Use";
            public static readonly string SpriteName_MoneyDiamond = "Icon_moneydiamond";
            public static readonly string SpriteName_ReviveItem = "Icon_Item324";

            /// <summary>
            /// Shown on button A for every interaction type handled by UpdateAttackButton.
            /// </summary>
            public static readonly string OpenChest_TextureName = "Texture/SkillIcon/Icon_OpenChest";

            //技能按钮特效
            public static readonly string GFX_SkillCooldownFinished = "GFX_SkillCooldownFinished";

            //合体技
            public static readonly string PetCombineSkillCommonCdSprite = "PetCombineSkillCommonCd";
            /// <summary>
            /// Parent transform handed to PetCombineSkillGfxController, which plays the
            /// combine-skill effect and reports its end through _OnCombineSkillUIEffectFinished.
            /// </summary>
            public static readonly string PetCombineSkillGfxContainer = "PetCombineSkillGfxContainer";

            public static readonly string Anchor_Bottom = "Anchor_Bottom";
            public static readonly string Leave_Transform = "Leave_Transform";
            public static readonly string Leave_Button = "Leave_Button";
            public static readonly string Leave_Label = "Levae_Label";
            public static readonly string Leave_Button_Label = "ButtonLabel";

            public static readonly string Skill_Button_Group = "Skill_Button_Group";
            public static readonly string Skill_Button_Add = "Skill_Button_Add";
            //Auto Fight
            public static readonly string Button_AutoFight_On = "Root_AutoFight_On";
            /// <summary>
            /// Values prefixed "Root_" here are searched as UIButtons for click registration, while
            /// the Root_AutoFight_* fields below name the transforms that are toggled; keep both
            /// pairs in step when renaming.
            /// </summary>
            public static readonly string Button_AutoFight_Off = "Root_AutoFight_Off";
            //AutoFight Speed Button
            public static readonly string Root_AutoFight_On = "AutoFight_On";
            public static readonly string Root_AutoFight_Off = "AutoFight_Off";
            public static readonly string Root_AutoFight_SpeedX1 = "AutoFight_SpeedX1";
            public static readonly string Root_AutoFight_SpeedX2 = "AutoFight_SpeedX2";
            public static readonly string Auto_Button_Tran = "Auto_Button_Tran";

            public static readonly string Leave_Tran_Team = "Team_Tran_CountDown";
            public static readonly string CountDownLabel = "ButtonLabel";
            public static readonly string PetTeamTopTran = "Team_Tran_ReviveCost";
            public static readonly string PetTeamReviveCost_Label = "CounterLabel";
            public static readonly string PetTeamDyingBack = "Team_DyingBack";
            public static readonly string PetTeamAllDeadLabel1 = "AllDeadLabel1";
            public static readonly string PetTeamAllDeadLabel2 = "AllDeadLabel2";


            public Layout()
            {
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Wraps one skill button and the child widgets found under it by name, so callers change
        /// icon, cooldown, lock and enable state without searching the hierarchy again. Any child
        /// that is not found stays null, and only some members check for that.
        /// </summary>
        public class ButtonDetail
        {
            protected UIButton _button;
            protected UITextureDisplay _skillIconDisplay;
            protected UISprite _cooldown;
            protected UISpriteDisplay _disabledSkillIconDisplay;
            protected Transform _gfx_cooldownFinished;
            protected UISprite _lock;
            /// <summary>
            /// int.MinValue is a marker no real skill id should equal, so the first SetSkillIcon
            /// call always passes the equality check; the interaction icon path uses -1.
            /// </summary>
            protected int _iconSkillID = int.MinValue; //图标技能
            protected bool _enabled;

            public ButtonDetail()
            {
                // SetEnable only pushes a change to the UIButton, so this starting value assumes
                // the button begins enabled.
                _enabled = true;
            }

            /// <summary>
            /// Resolves the icon texture, cooldown sprite, cooldown-finished effect, disabled
            /// sprite and lock sprite under the button. The disabled display is made only when the
            /// sprite is found; the Unity object-to-bool test covers missing components too.
            /// </summary>
            public ButtonDetail(UIButton button) : this()
            {
                _button = button;
                if (button != null)
                {
                    var _texture = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Button).GetComponent(typeof(UITexture)) as UITexture;
                    this._skillIconDisplay = new UITextureDisplay(_texture);

                    this._gfx_cooldownFinished = button.transform.DeepFindEx(UISkillButtonWindow.Layout.GFX_SkillCooldownFinished);

                    this._cooldown = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_ButtonCooldown).GetComponentEx(typeof(UISprite)) as UISprite;
                    UISprite _disabled = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Disabled).GetComponentEx(typeof(UISprite)) as UISprite;
                    if (_disabled)
                    {
                        this._disabledSkillIconDisplay = new UISpriteDisplay(_disabled);
                    }

                    this._lock = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Lock).GetComponentEx(typeof(UISprite)) as UISprite;
                }
            }

            public virtual void SetSkillIconVisible(bool value)
            {
                this._skillIconDisplay.SetEnabledEx(value);
            }

            /// <summary>
            /// value true means unlocked: the lock sprite is hidden and the icon shown; false does
            /// the reverse.
            /// </summary>
            public void SetUnlock(bool value)
            {
                this._lock.SetActiveEx(!value);
                this.SetSkillIconVisible(value);
            }

            /// <summary>
            /// The id is stored before the path is checked, so a call with an empty path still
            /// claims the id. For example, SetSkillIcon(5, null) followed by SetSkillIcon(5,
            /// "a.png") loads nothing, because the second call returns at the id test. A texture
            /// already showing the same name is not reloaded.
            /// </summary>
            public virtual void SetSkillIcon(int skillID, string texturePath)
            {
                if (this._iconSkillID == skillID)
                {
                    return;
                }
                this._iconSkillID = skillID;

                if (string.IsNullOrEmpty(texturePath))
                {
                    return;
                }

                if (this._skillIconDisplay != null && this._skillIconDisplay.GetTextureName() != texturePath)
                {
                    this._skillIconDisplay.Load(texturePath);
                    this._skillIconDisplay.LoadMask(UISkillButtonWindow.Layout.SkillMaskIconPath, null, null, false);
                }
            }

            /// <summary>
            /// Does nothing for plain buttons; only PetCombineSkillButtonDetail overrides it to
            /// fill its shared cooldown sprite.
            /// </summary>
            public virtual void SetCommonCooldownAmount(float amount)
            {
            }

            /// <summary>
            /// The fill is set on every call, but the sprite is shown or hidden only when its
            /// active state changes. Going from any positive amount to 0 or below hides it and
            /// restarts the finished effect once. For example, 0.3 then 0 plays the effect, and a
            /// further 0 does nothing.
            /// </summary>
            public void SetCooldownAmount(float amount)
            {
                if (this._cooldown != null)
                {
                    this._cooldown.SetSpriteFillAmountEx(amount);

                    var active = amount > 0;
                    if (this._cooldown.gameObject.GetActiveSelfEx() != active)
                    {
                        this._cooldown.gameObject.SetActiveEx(active);
                        if (!active && _gfx_cooldownFinished != null)
                        {
                            UISkillButtonWindow._PlayGFX(_gfx_cooldownFinished);
                        }
                    }
                }
            }

            public bool GetEnable()
            {
                return this._enabled;
            }

            /// <summary>
            /// Pushes to the UIButton only on change, so repeated calls with the same value cost
            /// nothing.
            /// </summary>
            public void SetEnable(bool value)
            {
                if (this._enabled != value)
                {
                    this._enabled = value;
                    this._button.SetButtonEnabledEx(value);
                }
            }

            /// <summary>
            /// Returns true unless the disabled sprite exists and its transform is active. It reads
            /// the disabled sprite, while SetEnableMask changes only the icon's alpha.
            /// </summary>
            public bool GetEnableMask()
            {
                return !(_disabledSkillIconDisplay != null && _disabledSkillIconDisplay.GetSprite().cachedTransform.GetActiveEx());
            }

            /// <summary>
            /// Dims rather than hides: false sets the icon alpha to 0.05 and true restores it to 1.
            /// Nothing happens when the icon texture was not found.
            /// </summary>
            public virtual void SetEnableMask(bool value)
            {
                if (this._skillIconDisplay != null)
                {
                    UITexture texture = this._skillIconDisplay.GetTexture();
                    if (texture != null)
                    {
                        texture.alpha = !value ? 0.05f : 1.0f;
                    }
                }
            }

            /// <summary>
            /// Write-only; it shows or hides the whole button object, not just its icon.
            /// </summary>
            public bool Active
            {
                set
                {
                    this._button.gameObject.SetActive(value);
                }
            }

            public UIButton button
            {
                get
                {
                    return this._button;
                }
            }

            /// <summary>
            /// The id last passed to SetSkillIcon, including -1 for the interaction icon;
            /// GetButtonDetail(int) matches against it.
            /// </summary>
            public int skillID
            {
                get
                {
                    return this._iconSkillID;
                }
            }
        }

        /// <summary>
        /// Button A keeps its icon on a separate Sprite_Attack texture. It calls the parameterless
        /// base constructor, so _skillIconDisplay is never created here, and every icon operation
        /// goes through _attackIcon instead.
        /// </summary>
        public class AttackButtonDetail : ButtonDetail
        {
            //攻击图标分离
            protected UITextureDisplay _attackIcon;

            /// <summary>
            /// Repeats the base child lookups except the Sprite_Button icon, then looks up the
            /// separate attack icon.
            /// </summary>
            public AttackButtonDetail(UIButton button)
            {
                this._button = button;
                if (button != null)
                {
                    this._gfx_cooldownFinished = button.transform.DeepFindEx(UISkillButtonWindow.Layout.GFX_SkillCooldownFinished);

                    this._cooldown = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_ButtonCooldown).GetComponentEx(typeof(UISprite)) as UISprite;

                    UISprite _disabled = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Disabled).GetComponentEx(typeof(UISprite)) as UISprite;
                    if (_disabled)
                    {
                        this._disabledSkillIconDisplay = new UISpriteDisplay(_disabled);
                    }

                    this._lock = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Lock).GetComponentEx(typeof(UISprite)) as UISprite;
                }
                //攻击图标分离
                Transform _spiritButton_A = button.transform.DeepFindEx(UISkillButtonWindow.Layout.Sprite_Button_A);
                // The attack icon display is made only when the child is found; the overrides
                // below skip their work when it is null.
                if (_spiritButton_A)
                {
                    UITexture texture = _spiritButton_A.GetComponent(typeof(UITexture)) as UITexture;
                    this._attackIcon = new UITextureDisplay(texture);
                }
            }

            /// <summary>
            /// Toggles the texture's active state, where the base class toggles the display's
            /// enabled state.
            /// </summary>
            public override void SetSkillIconVisible(bool value)
            {
                if (this._attackIcon != null)
                {
                    this._attackIcon.GetTexture().SetActiveEx(value);
                }
            }

            /// <summary>
            /// Unlike the base version, this loads the texture on every id change without comparing
            /// texture names, and reloads the mask each time.
            /// </summary>
            public override void SetSkillIcon(int skillID, string texturePath)
            {
                if (this._iconSkillID == skillID)
                {
                    return;
                }
                this._iconSkillID = skillID;

                if (string.IsNullOrEmpty(texturePath))
                {
                    return;
                }
                //攻击图标分离
                if (this._attackIcon != null)
                {
                    this._attackIcon.Load(texturePath);
                    this._attackIcon.LoadMask(UISkillButtonWindow.Layout.SkillMaskIconPath, null, null, false);
                }
            }

            /// <summary>
            /// Left empty, so button A is never dimmed by the enable mask.
            /// </summary>
            public override void SetEnableMask(bool value)
            {
                //肉鸽 目前不需要mask攻击按钮
            }
        }

        /// <summary>
        /// Button Z adds a second cooldown sprite for the shared combine-skill cooldown, filled
        /// apart from the button's own cooldown.
        /// </summary>
        public class PetCombineSkillButtonDetail : ButtonDetail
        {
            private UISprite _petCombineSkillCommonCdSprite;

            public PetCombineSkillButtonDetail(UIButton button)
                : base(button)
            {
                // Runs after the base constructor has filled the common widgets from the same
                // button.
                this._petCombineSkillCommonCdSprite = button.transform
                    .DeepFindEx(UISkillButtonWindow.Layout.PetCombineSkillCommonCdSprite)
                    .GetComponentEx(typeof(UISprite)) as UISprite;
            }

            public override void SetCommonCooldownAmount(float amount)
            {
                this._petCombineSkillCommonCdSprite.SetSpriteFillAmountEx(amount);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Kept even when Z is not registered, so _OnShowImpl and HidePetCombineSkillButton can
        /// still hide the transform.
        /// </summary>
        private Transform _buttonTransformZ;
        private PetCombineSkillGfxController _combineSkillGfxController;
        /// <summary>
        /// Keyed by (int)SkillButtonType and holding only the buttons found during init.
        /// Dictionary.Add throws on a repeated key, so each type must be set up once.
        /// </summary>
        private Dictionary<int, ButtonDetail> _buttonDetails = new Dictionary<int, ButtonDetail>();
        /// <summary>
        /// Static and reused by GetButtonDetail(SkillEnum): each call clears it, so an enumerator
        /// taken earlier, from any instance, no longer sees its old contents.
        /// </summary>
        private static List<ButtonDetail> _tempData = new List<ButtonDetail>();
        private Transform _skillButtonRoot;

        /// <summary>
        /// Last world position of the click mask; the mask regions are rebuilt only when the
        /// position differs from this.
        /// </summary>
        private Vector3 _lastMaskWP = Vector3.zero;
        private Transform _tf_click_mask;
        private SkillButtonMask _mask = new SkillButtonMask();

        //LeaveCounter
        private UILabel _lb_balanceCountdown;

        /// <summary>
        /// Default format for SetBalanceCountdown; _Locale replaces it when the locale config
        /// loads.
        /// </summary>
        private string _leaveCountdownFormat = "LEAVE({0})";

        private TweenPosition _tweenUp;
        private UIButton _btn_balanceNow;

        #endregion

        private UILabel _teamLeaveLabel;
        private Transform _teamOtherTran; //reviveCost
        private UISprite _teamReviveSp;
        private UILabel _teamReviveCostLabel;
        /// <summary>
        /// Chooses what the leave button does: true sends a revive request, false runs the balance
        /// action.
        /// </summary>
        private bool _isRequestToRevive = false;
        private UILabel _teamAllDeadLabel1;
        private UILabel _teamAllDeadLabel2;
        private Transform _teamDyingBack;
        /// <summary>
        /// Goes up on every dying event and down on every revive; OnTeamBattleDying compares it to
        /// the room player count.
        /// </summary>
        private int _dyingPlayerCount;
        private bool _isTeamAllDeadCountDown;
        /// <summary>
        /// Seconds the all-dead countdown starts from; also the first text shown in the countdown
        /// label.
        /// </summary>
        readonly int PetTeam_CountDown = 10;
        /// <summary>
        /// Seconds gathered since the countdown last stepped; reset to zero on each step.
        /// </summary>
        private float _lastDeltaTime = 0;
        private int _totalSecond;

        //Tween execute, finished callback
        private System.Action _onLevelFinalTweenFinished;

        private EventDelegate _onTweenUpFinished;

        #region 引导
        /// <summary>
        /// true means the guide is not running. The three methods below switch this flag, so
        /// repeated Init or Release calls reach Lua only once, and ShowGuide is skipped unless init
        /// has run.
        /// </summary>
        private bool _guideReleased = true;
        protected void _InitGuide()
        {
            if (_guideReleased)
            {
                _guideReleased = false;
                _CallGuideFunction("InitializeGuide");
            }
        }
        protected void _ShowGuide()
        {
            if (!_guideReleased)
            {
                _CallGuideFunction("ShowGuide");
            }
        }
        protected void _ReleaseGuide()
        {
            if (!_guideReleased)
            {
                _guideReleased = true;
                _CallGuideFunction("ReleaseGuide");
            }
        }
        /// <summary>
        /// Works only in Winmain mode: the Lua function returns the GuideManager table, and the
        /// named instance function is called with no arguments.
        /// </summary>
        private void _CallGuideFunction(string name)
        {
            if (Game.IsWinmainMode())
            {
                var lf = LuaManager.Instance.GetLuaFunction("GetGuideMangerTable");
                LuaTable luat = lf.CallFunc("GuideManager").GetObject() as LuaTable;
                LuaFunction func = luat.GetInstanceFunction(name);
                func.CallAction();
            }

        }
        #endregion

        #region AutoFight

        private Transform _tf_autoFightOn;
        private Transform _tf_autoFightOff;
        private Transform _tf_autoFight_SpeedX1;
        private Transform _tf_autoFight_SpeedX2;

        #endregion

        #region Unity Log

        public UISkillButtonWindow()
        {
            _lastMaskWP = Vector3.zero;
        }

        #endregion Unity Log

        #region IIgnoreAxisRegionChecker

        /// <summary>
        /// The colliders are re-read only when the mask area has moved since the last check, which
        /// keeps repeated per-touch checks cheap. Returns false when there is no mask area.
        /// </summary>
        public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            if (_tf_click_mask != null && null != _mask)
            {
                if (_tf_click_mask.position != _lastMaskWP)
                {
                    _lastMaskWP = _tf_click_mask.position;
                    Collider[] _colliders = _tf_click_mask.GetComponents<Collider>();

                    _mask.ClearRegions();
                    _mask.AddRegion(_gameObject, _colliders);
                }

                return _mask.CheckIgnoreAxisRegion(touchPosition);
            }
            else
            {
                return false;
            }
        }

        #endregion IIgnoreAxisRegionChecker

        #region Method

        /// <summary>
        /// false when the controller is missing as well as when it is idle.
        /// </summary>
        public bool IsPetCombineSkillGfxControllerRunning { get { return _combineSkillGfxController != null && _combineSkillGfxController.IsRunning; } }

        #region UI Balance

        /// <summary>
        /// Formats into whatever _leaveCountdownFormat holds; with the default format and 5, the
        /// label reads "LEAVE(5)".
        /// </summary>
        public void SetBalanceCountdown(int time)
        {
            this._lb_balanceCountdown.SetTextEx(string.Format(_leaveCountdownFormat, time));
        }

        /// <summary>
        /// Also re-picks and toggles the phone and pad roots, so the choice follows the current
        /// screen size.
        /// </summary>
        public void ShowSkillButton(bool show)
        {
            this._GetSkillButtonRoot().SetActiveEx(show);
        }

        public void HidePetCombineSkillButton()
        {
            if (null != this._buttonTransformZ)
            {
                this._buttonTransformZ.SetActiveEx(false);
            }
        }

        /// <summary>
        /// The leave button stays disabled until the tween's finished delegate runs, which calls
        /// the stored callback and then enables it again. The tween restarts from its beginning on
        /// each call.
        /// </summary>
        public void StartLevelFinalTween(System.Action onTweenFinished)
        {
            this._ShowGuide();
            this._btn_balanceNow.isEnabled = false;
            this._onLevelFinalTweenFinished = onTweenFinished;
            _teamLeaveLabel.SetActiveEx(true);
            _teamLeaveLabel.SetTextEx(_getI18NString("level_final_leave_label"));
            _teamOtherTran.SetActiveEx(false);
            _tweenUp.ResetToBeginningEx();
            _tweenUp.PlayForwardEx();
        }

        #endregion

        #region OnTeamBattle

        /// <summary>
        /// Reads the key straight from the table returned for "GameEventSwitch"; a missing key
        /// yields null.
        /// </summary>
        private string _getI18NString(string key)
        {
            var getConfigFunc = LuaManager.Instance.GetLuaFunction("GetGuideMangerTable");
            LuaTable luat = getConfigFunc.CallFunc("GameEventSwitch").GetObject() as LuaTable;
            return luat[key] as string;
        }

        /// <summary>
        /// Returns 0 when the Lua table or function is missing, so the all-dead check in
        /// OnTeamBattleDying cannot match in that case.
        /// </summary>
        private int _getRoomPlayerCount()
        {
            int playerCount = 0;
            var getConfigFunc = LuaManager.Instance.GetLuaFunction("GetGuideMangerTable");
            LuaInterface.LuaResult result = getConfigFunc.CallFunc("GameEventSwitch");
            var luaTable = result.GetObject() as LuaInterface.LuaTable;

            if (null != luaTable)
            {
                var getFunc = luaTable.GetFunction("GetRoomPlayerCount");
                if (null != getFunc)
                {
                    playerCount = getFunc.CallFunc().GetInt32(0);
                }
            }
            return playerCount;
        }

        /// <summary>
        /// Sets the countdown format and the leave button text from the locale config; without the
        /// config, the default format stays and only an error is written.
        /// </summary>
        private void _Locale()
        {
            var local = MetadataManager.Instance.GetConfig<UISkillButtonWindowLocaleConfig>(false);
            if (local != null)
            {
                this._leaveCountdownFormat = (string)local.labelBalanceCountdown;
                var leave_tf = _GetControlByResourceID<Transform>(UISkillButtonWindow.Layout.Leave_Transform);
                this._GetControlByResourceID<UILabel>(UISkillButtonWindow.Layout.Leave_Button_Label, leave_tf).SetTextEx((string)local.labelBalanceNow);
            }
            else
            {
                Console.Error.WriteLine("UISkillButtonWindow Not Get Locale");
            }
        }

        /// <summary>
        /// Clears the revive request, so the leave button falls back to the balance action in
        /// _OnClickBalanceNow.
        /// </summary>
        public void EnableBallanceRevive(bool isUseToRevive) { this._isRequestToRevive = false; }

        //ReviveCost Value
        public void SetReviveCost(int count)
        {
            this._teamReviveCostLabel.SetTextEx(count.ToString());
        }

        //ReviveCost Sprite Image
        public void SetRevivieSprite(Style style)
        {
            switch (style)
            {
                case Style.Item:
                    this._teamReviveSp.SetSpriteNameEx(Layout.SpriteName_ReviveItem);
                    break;
                case Style.RMB:
                    this._teamReviveSp.SetSpriteNameEx(Layout.SpriteName_MoneyDiamond);
                    break;
            }
        }

        public enum Style
        {
            Item, RMB
        }

        /// <summary>
        /// Called for any dying member. When rid is the host, it shows the revive cost panel, makes
        /// the leave button request revive, plays the tween up and asks the controller to check
        /// revive items. Every call raises the dying count; when it equals the room count, the
        /// countdown starts from 10. For example, in a room of 3, the third call starts it. For
        /// other members, a Lua switch decides whether to fire a pause event.
        /// </summary>
        public void OnTeamBattleDying(long rid)
        {
            bool isDying = true;
            HostPlayerInfo self = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (self.RoleID == rid)
            {
                isDying = false;
                _teamOtherTran.SetActiveEx(true);
                _teamLeaveLabel.SetActiveEx(false);
                _teamDyingBack.SetActiveEx(true);
                _lb_balanceCountdown.SetTextEx(_getI18NString("local_team_battle_dirty_leave"));
                this._isRequestToRevive = true;
                _tweenUp.ResetToBeginningEx();
                _tweenUp.PlayForwardEx();
                _controller.CheckReiveItem();
            }
            _dyingPlayerCount++;
            
            int count = _getRoomPlayerCount();
            if (count == _dyingPlayerCount)
            {
                _teamAllDeadLabel1.SetActiveEx(true);
                _teamAllDeadLabel2.SetActiveEx(true);
                _isTeamAllDeadCountDown = true;
                _totalSecond = PetTeam_CountDown;
                _lastDeltaTime = 0f;
            }

            if (isDying)
            {
                bool pauseGame = false;

                var getConfigFunc = LuaManager.Instance.GetLuaFunction("GetGuideMangerTable");
                if (null != getConfigFunc)
                {
                    var result = getConfigFunc.CallFunc("GameEventSwitch");
                    var luaTable = result.GetObject() as LuaInterface.LuaTable;
                    if (null != luaTable)
                    {
                        var getFunc = luaTable.GetFunction("GetPauseGameWhenMemberDirty");
                        if (null != getFunc)
                        {
                            pauseGame = getFunc.CallFunc().GetBoolean(false);
                        }
                    }
                }
                int battleType = Game.Instance.CurrentBattleType;
                // Battle types 6 and 8 are the only ones that fire the event here and in
                // OnTeamateBattleRevive.
                if (battleType == 6 || battleType == 8)
                {
                    if (pauseGame)
                    {
                        var luaFirefunc = GameEventSwitch.Instance.GetLuaFireEvent();
                        if (luaFirefunc != null)
                        {
                            // true here; OnTeamateBattleRevive fires the same event with false.
                            luaFirefunc.CallAction("FireEvent", true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Host revive: hides the tween and dying backdrop, stops any all-dead countdown and lowers
        /// the dying count. The revive request flag stays set.
        /// </summary>
        public void OnTeamBattleRevive()
        {
            _tweenUp.PlayReverseEx();
            _teamDyingBack.SetActiveEx(false);
            _teamAllDeadLabel1.SetActiveEx(false);
            _teamAllDeadLabel2.SetActiveEx(false);
            _isTeamAllDeadCountDown = false;
            _dyingPlayerCount--;

        }

        /// <summary>
        /// Teammate revive: stops the countdown and lowers the count like the host path, leaves the
        /// tween as it is, and fires the pause event with false under the same Lua switch and
        /// battle type checks.
        /// </summary>
        public void OnTeamateBattleRevive()
        {
            _teamAllDeadLabel1.SetActiveEx(false);
            _teamAllDeadLabel2.SetActiveEx(false);
            _isTeamAllDeadCountDown = false;
            _dyingPlayerCount--;

            bool pauseGame = false;
            var getConfigFunc = LuaManager.Instance.GetLuaFunction("GetGuideMangerTable");
            if (null != getConfigFunc)
            {
                var result = getConfigFunc.CallFunc("GameEventSwitch");
                var luaTable = result.GetObject() as LuaInterface.LuaTable;

                if (null != luaTable)
                {
                    var getFunc = luaTable.GetFunction("GetPauseGameWhenMemberDirty");
                    if (null != getFunc)
                    {
                        pauseGame = getFunc.CallFunc().GetBoolean(false);
                    }
                }
            }
            int battleType = Game.Instance.CurrentBattleType;
            if (battleType == 6 || battleType == 8)
            {
                if (pauseGame)
                {
                    var luaFirefunc = GameEventSwitch.Instance.GetLuaFireEvent();
                    if (luaFirefunc != null)
                    {
                        luaFirefunc.CallAction("FireEvent", false);
                    }
                }
            }
        }

        public void RefreshAutoFight()
        {
            _RefreshAutoFight();
        }

        #endregion
        #region private method

        //前端点击按钮进行代码处理
        private void _OnClickBalanceNow(GameObject go)
        {
            // A revive request takes priority; the guide is released only on the balance path.
            if (this._isRequestToRevive)
            {
                this._controller.RequestToRevive();
            }
            else
            {
                this._ReleaseGuide();
                this._controller.OnBalanceButtonClicked();
            }
        }

        //开始自动战斗
        private void _OnClickAutoFightOn(GameObject go)
        {
            this._controller.AutoFight = true;
        }

        //停止自动战斗
        private void _OnClickAutoFightOff(GameObject go)
        {
            this._controller.AutoFight = false;
        }

        /// <summary>
        /// While auto-fight is on, the Off control is shown so the player can turn it off, and the
        /// On control is hidden; the speed icons are refreshed afterwards.
        /// </summary>
        private void _RefreshAutoFight()
        {
            bool isautoFight = _controller.AutoFight;
            _tf_autoFightOff.SetActiveEx(isautoFight);
            _tf_autoFightOn.SetActiveEx(!isautoFight);

            _RefreshAutoFightSpeed();
        }

        private void _OnClickAutoFightSpeed(GameObject go)
        {
            _controller.TrySwitchAutoFightSpeed();
            _RefreshAutoFightSpeed();
        }

        /// <summary>
        /// Updates the speed icons only while auto-fight is on; when it is off they keep their last
        /// state. When speed-up is not enabled, both icons are hidden.
        /// </summary>
        private void _RefreshAutoFightSpeed()
        {
            var isautoFight = _controller.AutoFight;
            if (isautoFight)
            {
                var isEnable = _controller.IsSpeedUpEnable();
                if (isEnable)
                {//非新手战役 启用
                    var isx2 = _controller.IsAutoFightSpeedX2();
                    _tf_autoFight_SpeedX1.SetActiveEx(!isx2);
                    _tf_autoFight_SpeedX2.SetActiveEx(isx2);
                }
                else
                {
                    _tf_autoFight_SpeedX1.SetActiveEx(false);
                    _tf_autoFight_SpeedX2.SetActiveEx(false);
                }
            }
        }

        /// <summary>
        /// Screens smaller than 7.0 in physical size get the phone root and larger ones the pad
        /// root. For example, 6.1 picks phone and 7.9 picks pad. The unused root is deactivated as
        /// a side effect.
        /// </summary>
        private Transform _GetSkillButtonRoot()
        {
            //For Phone / Pad，
            const float ScreenSizePadAndPhoneStandard = 7.0f;

            bool isOffsetRequire = UIUtility.ScreenPhysicalSize < ScreenSizePadAndPhoneStandard;
            var skillBtnParent_Phone = this._GetControlByResourceID<Transform>(UISkillButtonWindow.Layout.Transform_SkillButtonRoot_Phone);
            var skillBtnParent_Pad = this._GetControlByResourceID<Transform>(UISkillButtonWindow.Layout.Transform_SkillButtonRoot_Pad);

            skillBtnParent_Phone.SetActiveEx(isOffsetRequire);
            skillBtnParent_Pad.SetActiveEx(!isOffsetRequire);

            return (!isOffsetRequire) ? skillBtnParent_Pad : skillBtnParent_Phone;
        }

        #endregion private method

        #region UIStyle

        protected override void _InitialiseImpl()
        {
            // Must come first, because every skill button and the click mask area are searched
            // under this root.
            this._skillButtonRoot = this._GetSkillButtonRoot();
            this._combineSkillGfxController = new PetCombineSkillGfxController(
                this._GetControlByResourceID<Transform>(Layout.PetCombineSkillGfxContainer),
                this._OnCombineSkillUIEffectFinished);

            this._InitButton(Layout.Button_A, this._skillButtonRoot, SkillButtonType.A, this._OnPressBtnA);
            this._InitButton(Layout.Button_B, this._skillButtonRoot, SkillButtonType.B, this._OnPressBtnB);
            this._InitButton(Layout.Button_C, this._skillButtonRoot, SkillButtonType.C, this._OnPressBtnC);
            this._InitButton(Layout.Button_X, this._skillButtonRoot, SkillButtonType.X, this._OnPressBtnX);
            this._InitButton(Layout.Button_Y, this._skillButtonRoot, SkillButtonType.Y, this._OnPressBtnY);
            this._buttonTransformZ = this._skillButtonRoot.DeepFindEx(Layout.Button_Z);
            // Z is skipped in Winmain mode with battle type 100, so it never enters
            // _buttonDetails, and _OnShowImpl keeps its transform hidden.
            if(Game.IsWinmainMode() && Game.Instance.CurrentBattleType == 100) {
                Unique.UIEngine.ExtendedTransform.SetActiveEx(_buttonTransformZ, false);
            }
            else {
                this._InitButton(Layout.Button_Z, this._skillButtonRoot, SkillButtonType.Z, this._OnPressBtnZ);
            }

            this._tf_click_mask = this._GetControlByResourceID<Transform>(Layout.Transform_SkillButtonClickMaskArea, this._skillButtonRoot);

            //Balance Countdown
            this._lb_balanceCountdown = this._GetControlByResourceID<UILabel>(Layout.Leave_Label);
            //Doing LeaveLevel 
            this._tweenUp = this._GetControlByResourceID<TweenPosition>(Layout.Leave_Transform);
            //OnTweenFinished
            this._onTweenUpFinished = new EventDelegate(
                () =>
                {
                    // Runs when the tween finishes. It reads _btn_balanceNow, which is assigned
                    // only after this delegate is built.
                    if (this._onLevelFinalTweenFinished != null)
                        this._onLevelFinalTweenFinished();
                    //Enable BalanceButton
                    _btn_balanceNow.isEnabled = true;
                }
            );
            //Final BalanceButton
            this._btn_balanceNow = this._GetControlByResourceID<UIButton>(Layout.Leave_Button);
            this._RegisterButtonClick(this._btn_balanceNow.gameObject, this._OnClickBalanceNow);
            // Stays disabled until StartLevelFinalTween's tween finishes.
            this._btn_balanceNow.isEnabled = false;

            this._tf_autoFightOn = _GetControlByResourceID<Transform>(Layout.Root_AutoFight_On);
            var btn_autoFightOn = _GetControlByResourceID<UIButton>(Layout.Button_AutoFight_On);
            if (btn_autoFightOn != null)
            {
                _RegisterButtonClick(btn_autoFightOn.gameObject, _OnClickAutoFightOn);
            }

            this._tf_autoFightOff = _GetControlByResourceID<Transform>(Layout.Root_AutoFight_Off);
            var btn_autoFightOff = _GetControlByResourceID<UIButton>(Layout.Button_AutoFight_Off);
            if (btn_autoFightOff != null)
            {
                _RegisterButtonClick(btn_autoFightOff.gameObject, _OnClickAutoFightOff);
            }

            this._tf_autoFight_SpeedX1 = _GetControlByResourceID<Transform>(Layout.Root_AutoFight_SpeedX1);
            this._tf_autoFight_SpeedX2 = _GetControlByResourceID<Transform>(Layout.Root_AutoFight_SpeedX2);

            //这2个按钮是用来切换倍速
            _RegisterControlEvent<Transform>(UIEventType.onClick, Layout.Root_AutoFight_SpeedX1, _OnClickAutoFightSpeed);
            _RegisterControlEvent<Transform>(UIEventType.onClick, Layout.Root_AutoFight_SpeedX2, _OnClickAutoFightSpeed);

            // Added once here and removed in _DisposeImpl, so the callback does not pile up across
            // shows.
            this._tweenUp.AddOnFinished(this._onTweenUpFinished);

            this._Locale();

            if (Game.IsWinmainMode()) {
                int battleType = Game.Instance.CurrentBattleType;
                // In battle type 100, the skill group and add nodes are hidden under both roots,
                // not just the active one.
                if(battleType == 100) {
                    var root_sample_phone = _GetControlByResourceID<Transform>(Layout.Transform_SkillButtonRoot_Phone);
                    var root_sample_pad = _GetControlByResourceID<Transform>(Layout.Transform_SkillButtonRoot_Pad);
                    var skill_button_group_phone = _GetControlByResourceID<Transform>(Layout.Skill_Button_Group, root_sample_phone);
                    var skill_button_group_pad = _GetControlByResourceID<Transform>(Layout.Skill_Button_Group,root_sample_pad);
                    var skill_button_add_phone = _GetControlByResourceID<Transform>(Layout.Skill_Button_Add, root_sample_phone);
                    var skill_button_add_pad = _GetControlByResourceID<Transform>(Layout.Skill_Button_Add, root_sample_pad);
                    if(skill_button_group_phone != null) {
                        Unique.UIEngine.ExtendedTransform.SetActiveEx(skill_button_group_phone, false);
                    }
                    if(skill_button_group_pad != null) {
                        Unique.UIEngine.ExtendedTransform.SetActiveEx(skill_button_group_pad, false);
                    }
                    if(skill_button_add_phone != null) {
                        Unique.UIEngine.ExtendedTransform.SetActiveEx(skill_button_add_phone, false);
                    }
                    if(skill_button_add_pad != null) {
                        Unique.UIEngine.ExtendedTransform.SetActiveEx(skill_button_add_pad, false);
                    }
                }
            }

            //New Settlement
            var team_tran_countdown = _GetControlByResourceID<Transform>(Layout.Leave_Tran_Team, this._tweenUp);
            // The team widgets sit under the leave tween transform, so they move with it.
            this._teamLeaveLabel = _GetControlByResourceID<UILabel>(Layout.CountDownLabel, team_tran_countdown);
            this._teamOtherTran = _GetControlByResourceID<Transform>(Layout.PetTeamTopTran, team_tran_countdown);
            this._teamReviveSp = _GetControlByResourceID<UISprite>(Layout.Sprite_Team_Revive, this._teamOtherTran);
            this._teamReviveCostLabel = _GetControlByResourceID<UILabel>(Layout.PetTeamReviveCost_Label, team_tran_countdown);
            this._teamAllDeadLabel1 = _GetControlByResourceID<UILabel>(Layout.PetTeamAllDeadLabel1, team_tran_countdown);
            this._teamAllDeadLabel2 = _GetControlByResourceID<UILabel>(Layout.PetTeamAllDeadLabel2, team_tran_countdown);
            this._teamDyingBack = _GetControlByResourceID<Transform>(Layout.PetTeamDyingBack, team_tran_countdown);
            _teamDyingBack.SetActiveEx(false);
            _teamAllDeadLabel1.SetActiveEx(false);
            _teamAllDeadLabel2.SetActiveEx(false);
            // Preset to the starting count, because Tick writes the label only after the first
            // full second.
            _teamAllDeadLabel1.SetTextEx(PetTeam_CountDown.ToString());
        }

        protected override void _DisposeImpl()
        {

            // Removed before the callback is cleared, so a late tween finish cannot call a stale
            // action.
            this._tweenUp.RemoveOnFinished(this._onTweenUpFinished);
            this._ReleaseGuide();

            this._onLevelFinalTweenFinished = null;
            this._combineSkillGfxController.Destroy();
            _buttonDetails.Clear();

            // Also done in _OnHideImpl; here it covers disposal without a prior hide.
            ClientSkillButtonMask.Instance.plugins.Remove(this);
        }

        protected override void _OnShowImpl()
        {
            // The joystick asks the shared mask, which in turn asks each plugin, this window among
            // them.
            VirtualJoystick.ignoreAxisRegionChecker = ClientSkillButtonMask.Instance;
            ClientSkillButtonMask.Instance.plugins.Add(this);

            if (Client.Stages.ClientStageManager.Instance != null && Client.Stages.ClientStageManager.Instance.CurrentClientStage != null)
            {
                var btn_autoFightOn = _GetControlByResourceID<UIButton>(Layout.Button_AutoFight_On);
                var btn_autoFightOff = _GetControlByResourceID<UIButton>(Layout.Button_AutoFight_Off);
                var auto_root = _GetControlByResourceID<Transform>(Layout.Auto_Button_Tran);

                // A missing stage template hides auto-fight just like hideAutoFight.
                // disableAutoFight only greys the buttons; their click handlers stay registered.
                if (Client.Stages.ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate == null ||
                    Client.Stages.ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.hideAutoFight)
                {
                    auto_root.SetActiveEx(false);
                }
                else
                {
                    auto_root.SetActiveEx(true);
                    if (Client.Stages.ClientStageManager.Instance.CurrentClientStage.ClientStageTemplate.disableAutoFight)
                    {
                        btn_autoFightOn.SetButtonGray();
                        btn_autoFightOff.SetButtonGray();
                    }
                    else
                    {
                        btn_autoFightOn.SetButtonWhite();
                        btn_autoFightOff.SetButtonWhite();
                    }
                }
            }

            _RefreshAutoFight();

            // The Z button is visible only when it was registered and PET_AUTO_COMBAT is unlocked.
            var isPetAutoCombatLocked = Client.LuaDelegate.SystemUnlock.CheckSystemLocked("PET_AUTO_COMBAT", true);
            Unique.UIEngine.ExtendedTransform.SetActiveEx(_buttonTransformZ, !isPetAutoCombatLocked && this._buttonDetails.ContainsKey((int)SkillButtonType.Z));

            this._InitGuide();
            // Enables host skills on every show; _OnHideImpl disables them again.
            HostPlayerController.SetSkillEnable(true);
        }

        protected override void _OnHideImpl()
        {
            ClientSkillButtonMask.Instance.plugins.Remove(this);
            //锁定角色技能按钮
            HostPlayerController.SetSkillEnable(false);
        }

        /// <summary>
        /// Runs each frame: it advances the combine-skill effect, forwards L key and joystick Z
        /// down and up to the Z handler, and steps the all-dead countdown once per second. Starting
        /// from 10, the label shows 10 through 0 over eleven seconds; on the twelfth, _totalSecond
        /// is -1 and RequestDead is called once. Time beyond a whole second is dropped on each
        /// step.
        /// </summary>
        public void Tick(float deltaTime)
        {
            this._combineSkillGfxController.Tick(deltaTime);

            if (Input.GetKeyDown(KeyCode.L) || VirtualJoystick.IsKeyDown(VirtualJoystickKey.Z))
            {
                this._controller.OnPressBtnZ(true);
            }
            else if (Input.GetKeyUp(KeyCode.L) || VirtualJoystick.IsKeyUp(VirtualJoystickKey.Z))
            {
                this._controller.OnPressBtnZ(false);
            }

            //New Settlement
            if (_isTeamAllDeadCountDown)
            {
                _lastDeltaTime += deltaTime;
                if (_lastDeltaTime >= 1.0f)
                {
                    if (_totalSecond < 0)
                    {
                        _isTeamAllDeadCountDown = false;
                        _controller.RequestDead();
                    }
                    else
                    {
                        _teamAllDeadLabel1.SetTextEx(_totalSecond.ToString());
                        _totalSecond -= 1;
                        _lastDeltaTime = 0f;
                    }
                }
            }
        }

        public void OnRequestUsePetCombineSkill()
        {
            // The effect controller calls _OnCombineSkillUIEffectFinished when it ends, which
            // tells the controller.
            this._combineSkillGfxController.Start();
        }
        private void _OnCombineSkillUIEffectFinished()
        {
            this._controller.OnPetCombineSkillUIEffectCompleted();
        }

        /// <summary>
        /// Maps the skill to its button types and collects each detail, adding null for types not
        /// registered. The result lives in the shared static list, so it must be used before the
        /// next call.
        /// </summary>
        public List<ButtonDetail>.Enumerator GetButtonDetail(SkillEnum skill)
        {
            _tempData.Clear();
            var buttons = SkillButtonToSkillEnumMapping.Instance.GetButtons(skill);

            while (buttons.MoveNext())
            {
                _tempData.Add(this.GetButtonDetail(buttons.Current));
            }

            return _tempData.GetEnumerator();
        }

        /// <summary>
        /// Returns null for types not found at init, such as Z in battle type 100.
        /// </summary>
        public ButtonDetail GetButtonDetail(SkillButtonType type)
        {
            if (this._buttonDetails.ContainsKey((int)type))
            {
                return this._buttonDetails[(int)type];
            }

            return null;
        }

        /// <summary>
        /// Linear scan returning the first button whose icon id matches; -1 matches a button
        /// showing the interaction icon.
        /// </summary>
        public ButtonDetail GetButtonDetail(int skillID)
        {

            var e = this._buttonDetails.GetEnumerator();


            while (e.MoveNext())
            {
                ButtonDetail detail = e.Current.Value;
                if (detail.skillID == skillID)
                {
                    return detail;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the listed interaction types change button A, and all of them show the chest
        /// texture with id -1. Because of the id check in SetSkillIcon, repeated calls do not
        /// reload it, and a later icon change needs an id other than -1.
        /// </summary>
        public void UpdateAttackButton(InteractTypeDef type)
        {
            ButtonDetail a = this.GetButtonDetail(SkillButtonType.A);
            switch (type)
            {
                case InteractTypeDef.OpenChest:
                    this._ShowOpenChestIcon(a);
                    break;
                case InteractTypeDef.TriggerGadget:
                case InteractTypeDef.Encounter:
                case InteractTypeDef.Fishing:
                    this._ShowTriggerGadgetIcon(a);
                    break;
            }
        }

        #region private method
        private void _InitButton(string resourceID, Transform parent, SkillButtonType type, UIEventListener.BoolDelegate handler)
        {
            // Returns null when the button is not under parent; then no entry is added, and
            // GetButtonDetail returns null for that type.
            UIButton button = this._RegisterControlEvent<UIButton>(UIEventType.onPress, resourceID, handler, parent);

            if (button != null)
            {
                // A gets the separate-icon wrapper, Z gets the common-cooldown wrapper, and the
                // rest use the plain wrapper.
                if (type == SkillButtonType.A)
                {
                    this._buttonDetails.Add((int)type, new AttackButtonDetail(button));
                }
                else if (type == SkillButtonType.Z)
                {
                    this._buttonDetails.Add((int)type, new PetCombineSkillButtonDetail(button));
                }
                else
                {
                    this._buttonDetails.Add((int)type, new ButtonDetail(button));
                }
            }
        }

        private void _OnPressBtnA(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnA(pressed);
        }

        private void _OnPressBtnB(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnB(pressed);
        }

        private void _OnPressBtnX(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnX(pressed);
        }

        private void _OnPressBtnY(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnY(pressed);
        }

        private void _OnPressBtnC(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnC(pressed);
        }

        private void _OnPressBtnZ(GameObject go, bool pressed)
        {
            this._controller.OnPressBtnZ(pressed);
        }

        /// <summary>
        /// Switches the object off and on again, so the effect restarts even if it is still active
        /// from an earlier play.
        /// </summary>
        private static void _PlayGFX(Transform gfxRoot)
        {
            if (gfxRoot != null)
            {
                gfxRoot.gameObject.SetActive(false);
                gfxRoot.gameObject.SetActive(true);
            }
        }

        private void _ShowOpenChestIcon(ButtonDetail button)
        {
            if (button != null)
            {
                // -1 is the id recorded for the interaction icon.
                button.SetSkillIcon(-1, Layout.OpenChest_TextureName);
            }
        }

        private void _ShowTriggerGadgetIcon(ButtonDetail button)
        {
            // Gadget, encounter and fishing interactions reuse the chest icon.
            this._ShowOpenChestIcon(button);
        }
        #endregion private method
        #endregion
        #endregion

        /// <summary>
        /// Tells the base window which class holds the layout resource ids.
        /// </summary>
        public override System.Type LayoutType { get { return typeof(UISkillButtonWindow.Layout); } }
    }
}
