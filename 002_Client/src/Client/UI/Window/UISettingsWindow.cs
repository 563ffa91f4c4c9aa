using System;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using Client.Account;
using Metadata;
using Client.Character;

namespace Client.UI.Window
{

    /// <summary>
    /// Every click handler here forwards to the controller held in _controller. The window itself
    /// keeps only cached controls and the delta strings parsed from config text.
    /// </summary>
    public class UISettingsWindow : UIWindow<UISettingsWindow, UISettingsController>
    {
        /// <summary>
        /// Signed suffix taken from the gold label text by _ParseTextValue during _InitConsole, for
        /// example "+100" from "Gold +100". It is empty when the text has no usable sign, and it
        /// stays null if no config was loaded.
        /// </summary>
        private string _deltaGold;
        /// <summary>
        /// Readable from outside, but only this class can set it; _InitConsole writes the backing
        /// field directly.
        /// </summary>
        public string DeltaGold
        {
            get { return _deltaGold; }
            private set { _deltaGold = value; }
        }

        /// <summary>
        /// Same parsing as _deltaGold, applied to diamond_text.
        /// </summary>
        private string _deltaDiamond;
        public string DeltaDiamond
        {
            get { return _deltaDiamond; }
            private set { _deltaDiamond = value; }
        }

        /// <summary>
        /// Same parsing, applied to power_text, the text of the action point row.
        /// </summary>
        private string _deltaPower;
        public string DeltaPower
        {
            get { return _deltaPower; }
            private set { _deltaPower = value; }
        }

        /// <summary>
        /// Same parsing, applied to role_level_text.
        /// </summary>
        private string _deltaRoleLevel;
        public string DeltaRoleLevel
        {
            get { return _deltaRoleLevel; }
            private set { _deltaRoleLevel = value; }
        }

        /// <summary>
        /// Same parsing, applied to stone_text.
        /// </summary>
        private string _deltaStone;
        public string DeltaStone
        {
            get { return _deltaStone; }
            private set { _deltaStone = value; }
        }

        /// <summary>
        /// Paths of the window's controls. Most are full paths from the window root, resolved
        /// through _GetControlByResourceID; the base window receives this class through LayoutType.
        /// </summary>
        [UILayout]
        public static class Layout
        {
            public static readonly string TabBasicSettingsButton = "Root/Offset/Tabs/BasicSettingsButton";
            public static readonly string TabConsoleButton = "Root/Offset/Tabs/ConsoleButton";
            public static readonly string TabTipsButton = "Root/Offset/Tabs/TipsButton";
            public static readonly string TabCopyrightButton = "Root/Offset/Tabs/CopyrightButton";
            /// <summary>
            /// A child name, not a root path: DeepFindEx searches for it under each tab button to
            /// find that tab's caption.
            /// </summary>
            public static readonly string TabLabel = "Label";
            public static readonly string EffectLabel = "Root/Offset/EffectLabel";
            public static readonly string EffectOnLabel = "Root/Offset/EffectOnButton/Label";
            public static readonly string EffectOffLabel = "Root/Offset/EffectOffButton/Label";
            public static readonly string EffectOnButton = "Root/Offset/EffectOnButton";
            public static readonly string EffectOffButton = "Root/Offset/EffectOffButton";
            public static readonly string SoundLabel = "Root/Offset/SoundLabel";
            public static readonly string SoundOnLabel = "Root/Offset/SoundOnButton/Label";
            public static readonly string SoundOffLabel = "Root/Offset/SoundOffButton/Label";
            public static readonly string SoundOnButton = "Root/Offset/SoundOnButton";
            public static readonly string SoundOffButton = "Root/Offset/SoundOffButton";
            public static readonly string IDNameLabel = "Root/Offset/IDNameLabel";
            public static readonly string IDLabel = "Root/Offset/IDLabel";
            public static readonly string CurrentAccountNameLabel = "Root/Offset/CurrentAccountNameLabel";
            public static readonly string CurrentAccountLabel = "Root/Offset/CurrentAccountLabel";
            public static readonly string SwitchAccountButton = "Root/Offset/SwitchAccountButton";
            public static readonly string SwitchBindAccountLabel = "Root/Offset/SwitchAccountButton/Bind/Label";
            public static readonly string SwitchUnBindAccountLabel = "Root/Offset/SwitchAccountButton/UnBind/Label";
            public static readonly string CurrentRoleNameLabel = "Root/Offset/CurrentRoleNameLabel";
            public static readonly string CurrentRoleLabel = "Root/Offset/CurrentRoleLabel";
            public static readonly string SwitchRoleButton = "Root/Offset/SwitchRoleButton";
            public static readonly string SwitchRoleLabel = "Root/Offset/SwitchRoleButton/Label";
            public static readonly string CurrentServerNameLabel = "Root/Offset/CurrentServerNameLabel";
            public static readonly string CurrentServerLabel = "Root/Offset/CurrentServerLabel";
            public static readonly string SwitchServerButton = "Root/Offset/SwitchServerButton";
            public static readonly string SwitchServerLabel = "Root/Offset/SwitchServerButton/Label";
            public static readonly string LastLogRoot = "Root/Offset/LastLogRoot";
            public static readonly string CurrentLogRoot = "Root/Offset/CurrentLogRoot";
            /// <summary>
            /// These three names are resolved under LastLogRoot or CurrentLogRoot. That lets both
            /// log rows use the same names while getting separate handlers and text.
            /// </summary>
            public static readonly string LogInfoLabel = "LogInfoLabel";
            public static readonly string SendLogButtonLabel = "SendLogButton/Label";
            public static readonly string SendLogButton = "SendLogButton";
            public static readonly string GoldLabel = "Root/Offset/GoldLabel";
            public static readonly string GoldStartButton = "Root/Offset/GoldAddButton";
            /// <summary>
            /// Child name of each add button's caption. The other *StartLabel entries,
            /// ItemInputLabel and ItemAddLabel alias it because all these captions share that child
            /// name.
            /// </summary>
            public static readonly string GoldStartLabel = "Label";
            public static readonly string DiamondLabel = "Root/Offset/DiamondLabel";
            public static readonly string DiamondStartButton = "Root/Offset/DiamondAddButton";
            public static readonly string DiamondStartLabel = GoldStartLabel;
            public static readonly string ActionPointLabel = "Root/Offset/ActionPointLabel";
            public static readonly string ActionPointStartButton = "Root/Offset/ActionPointAddButton";
            public static readonly string ActionPointStartLabel = GoldStartLabel;
            public static readonly string StoneLabel = "Root/Offset/StoneLabel";
            public static readonly string StoneStartButton = "Root/Offset/StoneAddButton";
            public static readonly string StoneStartLabel = GoldStartLabel;
            public static readonly string RoleLevelLabel = "Root/Offset/RoleLevelLabel";
            public static readonly string RoleLevelStartButton = "Root/Offset/RoleLevelAddButton";
            public static readonly string RoleLevelStartLabel = GoldStartLabel;
            public static readonly string UnlockLevelLabel = "Root/Offset/UnlockLevelLabel";
            public static readonly string UnlockLevelStartButton = "Root/Offset/UnlockLevelStartButton";
            public static readonly string UnlockLevelStartLabel = GoldStartLabel;
            public static readonly string AchieveLevel = "Root/Offset/AchieveLevel";
            public static readonly string AchieveLevelStartButton = "Root/Offset/AchieveLevelStartButton";
            public static readonly string AchieveLevelStartLabel = GoldStartLabel;
            public static readonly string ItemIDLabel = "Root/Offset/ItemIDLabel";
            public static readonly string ItemInput = "Root/Offset/ItemInput";
            public static readonly string ItemInputLabel = GoldStartLabel;
            public static readonly string ItemAddButton = "Root/Offset/ItemAddButton";
            public static readonly string ItemAddLabel = GoldStartLabel;
            public static readonly string InvincibleLabel = "Root/Offset/InvincibleLabel";
            /// <summary>
            /// The same path is registered as a button click in _InitRegisterConsoleEvent and also
            /// fetched as a UIToggle in _InitConsole.
            /// </summary>
            public static readonly string InvincibleToggle = "Root/Offset/Invincible/Toggle";
            public static readonly string MoveSpeedLabel = "Root/Offset/MoveSpeedLabel";
            public static readonly string MoveSpeedToggle = "Root/Offset/MoveSpeed/Toggle";
            public static readonly string CopyrightTitleLabel = "Root/Offset/CopyrightTitleLabel";
            public static readonly string CopyrightContentLabel = "Root/Offset/CopyrightContentLabel";
            public static readonly string ExitButton = "Root/Offset/CloseButton";
        }

        /// <summary>
        /// The gold and diamond buttons are cached when registered so that _InitConsole can search
        /// under them for their captions. The other add buttons are looked up again by path
        /// instead.
        /// </summary>
        private UIButton _goldAddButton;
        private UIButton _diamondAddButton;
        /// <summary>
        /// Read by _OnClickInvincible to send the toggle's value, and set from the character's data
        /// on every show.
        /// </summary>
        private UIToggle _toggleInvincible;

        /// <summary>
        /// These four labels are cached at the end of _InitialiseImpl and rewritten on every show.
        /// </summary>
        private UILabel _idLabel;
        private UILabel _curAccountLabel;
        private UILabel _curRoleLabel;
        private UILabel _curServerLabel;

        public UISettingsWindow()
        {
        }

        /// <summary>
        /// Hooks each console control to a handler that forwards to the controller; this runs as
        /// the last step of _InitRegisterEvent.
        /// </summary>
        private void _InitRegisterConsoleEvent()
        {
            _goldAddButton = _RegisterButtonClick(Layout.GoldStartButton, _OnClickGoldStartButton);
            _diamondAddButton = _RegisterButtonClick(Layout.DiamondStartButton, _OnClickDiamondStartButton);
            _RegisterButtonClick(Layout.ActionPointStartButton, _OnClickActionPointStartButton);
            _RegisterButtonClick(Layout.StoneStartButton, _OnClickStoneStartButton);
            _RegisterButtonClick(Layout.RoleLevelStartButton, _OnClickRoleLevelStartButton);
            _RegisterButtonClick(Layout.UnlockLevelStartButton, _OnClickUnlockLevelStartButton);
            _RegisterButtonClick(Layout.AchieveLevelStartButton, _OnClickAchieveLevelStartButton);
            // The item ID field is a UIInput rather than a button, so it is hooked through the
            // generic _RegisterControlEvent with UIEventType.onClick.
            _RegisterControlEvent<UIInput>(UIEventType.onClick, Layout.ItemInput, _OnClickItemInput, null);
            _RegisterButtonClick(Layout.ItemAddButton, _OnClickItemAddButton);
            // The toggle is hooked as a plain click, and the handler reads the toggle's value
            // separately.
            _RegisterButtonClick(Layout.InvincibleToggle, _OnClickInvincible);
        }

        /// <summary>
        /// Sets the console captions from windowConfig and derives the five delta strings. When the
        /// config is null, all text and deltas are skipped, but the invincible toggle is still
        /// fetched at the end.
        /// </summary>
        private void _InitConsole(UISettingsConfig windowConfig)
        {
            if (null != windowConfig)
            {
                _GetControlByResourceID<UILabel>(Layout.GoldLabel).SetTextEx(windowConfig.gold_text);
                // The caption is found with DeepFindEx under the cached button. It is skipped if
                // registration gave no button or the child is missing.
                if (null != _goldAddButton)
                {
                    Transform labelTransStart =
                        _goldAddButton.transform.DeepFindEx(Layout.GoldStartLabel);
                    if (null != labelTransStart)
                    {
                        UILabel labelStart = labelTransStart.GetComponentEx(typeof(UILabel)) as UILabel;
                        labelStart.SetTextEx(windowConfig.gold_button_text);
                    }
                }
                _GetControlByResourceID<UILabel>(Layout.DiamondLabel).SetTextEx(windowConfig.diamond_text);
                if (null != _diamondAddButton)
                {
                    Transform labelTransStart =
                        _diamondAddButton.transform.DeepFindEx(Layout.DiamondStartLabel);
                    if (null != labelTransStart)
                    {
                        UILabel labelStart = labelTransStart.GetComponentEx(typeof(UILabel)) as UILabel;
                        labelStart.SetTextEx(windowConfig.diamond_button_text);
                    }
                }
                _GetControlByResourceID<UILabel>(Layout.ActionPointLabel).SetTextEx(windowConfig.power_text);
                // For the remaining buttons, UITools.InitLabel takes the caption's child name plus
                // the button transform found by path, so these lines don't rely on cached fields.
                UITools.InitLabel(Layout.ActionPointStartLabel, _GetControlByResourceID<Transform>(Layout.ActionPointStartButton)).SetTextEx(windowConfig.power_button_text);
                _GetControlByResourceID<UILabel>(Layout.StoneLabel).SetTextEx(windowConfig.stone_text);
                UITools.InitLabel(Layout.StoneStartLabel, _GetControlByResourceID<Transform>(Layout.StoneStartButton)).SetTextEx(windowConfig.stone_button_text);
                _GetControlByResourceID<UILabel>(Layout.RoleLevelLabel).SetTextEx(windowConfig.role_level_text);
                UITools.InitLabel(Layout.RoleLevelStartLabel, _GetControlByResourceID<Transform>(Layout.RoleLevelStartButton)).SetTextEx(windowConfig.role_level_button_text);
                _GetControlByResourceID<UILabel>(Layout.UnlockLevelLabel).SetTextEx(windowConfig.unlock_level_text);
                UITools.InitLabel(Layout.UnlockLevelStartLabel, _GetControlByResourceID<Transform>(Layout.UnlockLevelStartButton)).SetTextEx(windowConfig.unlock_level_button_text);
                _GetControlByResourceID<UILabel>(Layout.AchieveLevel).SetTextEx(windowConfig.achieve_level_text);
                UITools.InitLabel(Layout.AchieveLevelStartLabel, _GetControlByResourceID<Transform>(Layout.AchieveLevelStartButton)).SetTextEx(windowConfig.achieve_level_button_text);
                _GetControlByResourceID<UILabel>(Layout.ItemIDLabel).SetTextEx(windowConfig.item_id_text);
                UITools.InitLabel(Layout.ItemInputLabel, _GetControlByResourceID<Transform>(Layout.ItemInput)).SetTextEx(windowConfig.item_input_text);
                UITools.InitLabel(Layout.ItemAddLabel, _GetControlByResourceID<Transform>(Layout.ItemAddButton)).SetTextEx(windowConfig.item_add_button_text);
                _GetControlByResourceID<UILabel>(Layout.InvincibleLabel).SetTextEx(windowConfig.invincible_text);
                _GetControlByResourceID<UILabel>(Layout.MoveSpeedLabel).SetTextEx(windowConfig.move_speed_text);
                // Deltas are parsed from the row label text, not the button text. For example,
                // gold_text "Gold +1000" yields "+1000" in _deltaGold.
                _deltaGold = _ParseTextValue(windowConfig.gold_text);
                _deltaDiamond = _ParseTextValue(windowConfig.diamond_text);
                _deltaPower = _ParseTextValue(windowConfig.power_text);
                _deltaRoleLevel = _ParseTextValue(windowConfig.role_level_text);
                _deltaStone = _ParseTextValue(windowConfig.stone_text);
            }
            // This lookup sits outside the null check, so the toggle is cached even without
            // config. _OnShowConsoleImpl uses it whenever a host player exists, so it must be set
            // here first.
            _toggleInvincible = _GetControlByResourceID<UIToggle>(Layout.InvincibleToggle);
        }

        /// <summary>
        /// Returns everything from the first '+' to the end of the text. Only if the text has no
        /// '+' does it fall back to the first '-'. At least one character must follow the sign,
        /// otherwise the result is empty. Examples: "Gold +500" gives "+500", "Level -1" gives
        /// "-1", "Gold 500" gives "", and "a-1+2" gives "+2" because a '+' wins even when it comes
        /// after a '-'.
        /// </summary>
        private string _ParseTextValue(Metadata.LocaleText text)
        {
            // Precondition: both the LocaleText and its text must be non-null, or this line
            // throws.
            string content = text.text;
            int plusIndex = content.IndexOf('+');
            if (plusIndex == -1)
            {
                plusIndex = content.IndexOf('-');
            }
            // The upper bound rejects a sign in the last position. In "Gold+" (length 5) the sign
            // is at index 4, and 4 < 4 is false, so the result is empty rather than "+".
            if (plusIndex >= 0 && plusIndex < content.Length - 1)
            {
                return content.Substring(plusIndex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Console buttons hold no logic here; each one calls a single controller method that
        /// carries out the change.
        /// </summary>
        private void _OnClickGoldStartButton(GameObject go)
        {
            _controller.ChangeGold();
        }

        private void _OnClickDiamondStartButton(GameObject go)
        {
            _controller.ChangeDiamond();
        }

        private void _OnClickActionPointStartButton(GameObject go)
        {
            _controller.ChangeActionPoint();
        }

        private void _OnClickStoneStartButton(GameObject go)
        {
            _controller.ChangeStone();
        }

        private void _OnClickRoleLevelStartButton(GameObject go)
        {
            _controller.ChangeRoleLevel();
        }

        private void _OnClickUnlockLevelStartButton(GameObject go)
        {
            _controller.UnlockCurrentLevel();
        }

        private void _OnClickAchieveLevelStartButton(GameObject go)
        {
            _controller.AchieveCurrentLevel();
        }

        /// <summary>
        /// Clicking the input only calls InputItemID. Adding the item is a separate step taken by
        /// the add button through AddItem.
        /// </summary>
        private void _OnClickItemInput(GameObject go)
        {
            _controller.InputItemID();
        }

        private void _OnClickItemAddButton(GameObject go)
        {
            _controller.AddItem();
        }

        /// <summary>
        /// Does nothing if the toggle wasn't found in _InitConsole. Otherwise the toggle's value is
        /// passed to the controller as the new invincible state.
        /// </summary>
        private void _OnClickInvincible(GameObject go)
        {
            if (null != _toggleInvincible)
            {
                _controller.SetInvincible(_toggleInvincible.value);
            }
        }

        /// <summary>
        /// Runs at the end of each show. It subscribes the three currency handlers on the current
        /// host player info and sets the toggle from the host character's Invincible flag, so the
        /// window matches the game state each time it opens.
        /// </summary>
        private void _OnShowConsoleImpl()
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                // These are added on every show. The matching removals in _OnHideConsoleImpl keep
                // a second show from adding a second subscription, which would call the controller
                // twice per change.
                hostPlayerInfo.OnMoneyGoldChanged += _OnGoldChanged;
                hostPlayerInfo.OnMoneyDiamondChanged += _OnDiamondChanged;
                hostPlayerInfo.OnActionPointChanged += _OnActionPointChanged;
            }
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (hostPlayer != null)
            {
                _toggleInvincible.SetValueEx(hostPlayer.GetCharacterData().Invincible);
            }
        }

        /// <summary>
        /// The gold event also supplies the old gold amount; this handler drops it and passes only
        /// the player info to the controller.
        /// </summary>
        private void _OnGoldChanged(HostPlayerInfo hostPlayerInfo, long oldGold)
        {
            _controller.OnGoldChanged(hostPlayerInfo);
        }

        private void _OnDiamondChanged(HostPlayerInfo hostPlayerInfo)
        {
            _controller.OnDiamondChanged(hostPlayerInfo);
        }

        private void _OnActionPointChanged(HostPlayerInfo hostPlayerInfo)
        {
            _controller.OnActionPointChanged(hostPlayerInfo);
        }

        /// <summary>
        /// Removes the same three delegates from whatever host player info is current at hide time.
        /// This matches the show-time subscription only while the manager returns the same
        /// instance.
        /// </summary>
        private void _OnHideConsoleImpl()
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.OnMoneyGoldChanged -= _OnGoldChanged;
                hostPlayerInfo.OnMoneyDiamondChanged -= _OnDiamondChanged;
                hostPlayerInfo.OnActionPointChanged -= _OnActionPointChanged;
            }
        }

        /// <summary>
        /// Hands typeof(Layout) to the base window so it can resolve the path constants declared
        /// above.
        /// </summary>
        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }

        /// <summary>
        /// Registers the four tab buttons, then sets each tab's caption by finding its TabLabel
        /// child. This method fetches the config itself instead of taking it as a parameter like
        /// the other init methods.
        /// </summary>
        private void _InitTabs()
        {
            UIButton btnBasic = _RegisterButtonClick(Layout.TabBasicSettingsButton, _OnClickTabBasicSettings);
            UIButton btnConsole = _RegisterButtonClick(Layout.TabConsoleButton, _OnClickTabConsole);
            UIButton btnTips = _RegisterButtonClick(Layout.TabTipsButton, _OnClickTabTips);
            UIButton btnCopyright = _RegisterButtonClick(Layout.TabCopyrightButton, _OnClickTabCopyright);

            UISettingsConfig windowConfig = Metadata.MetadataManager.Instance.GetConfig<UISettingsConfig>();
            if (null != windowConfig)
            {
                if (null != btnBasic)
                {
                    Transform labelBasic = btnBasic.transform.DeepFindEx(Layout.TabLabel);
                    if (null != labelBasic)
                    {
                        UILabel label = labelBasic.GetComponentEx(typeof(UILabel)) as UILabel;
                        label.SetTextEx(windowConfig.tab_basic_settings_button_text);
                    }
                }
                if (null != btnConsole)
                {
                    Transform labelConsole = btnConsole.transform.DeepFindEx(Layout.TabLabel);
                    if (null != labelConsole)
                    {
                        UILabel label = labelConsole.GetComponentEx(typeof(UILabel)) as UILabel;
                        label.SetTextEx(windowConfig.tab_console_button_text);
                    }
                }
                if (null != btnTips)
                {
                    Transform labelTips = btnTips.transform.DeepFindEx(Layout.TabLabel);
                    if (null != labelTips)
                    {
                        UILabel label = labelTips.GetComponentEx(typeof(UILabel)) as UILabel;
                        label.SetTextEx(windowConfig.tab_tips_button_text);
                    }
                }
                if (null != btnCopyright)
                {
                    Transform labelCopyright = btnCopyright.transform.DeepFindEx(Layout.TabLabel);
                    if (null != labelCopyright)
                    {
                        UILabel label = labelCopyright.GetComponentEx(typeof(UILabel)) as UILabel;
                        label.SetTextEx(windowConfig.tab_copyright_button_text);
                    }
                }
            }
        }

        /// <summary>
        /// Each tab handler passes its own SettingsTabType to _ChangeSettingsTab.
        /// </summary>
        private void _OnClickTabBasicSettings(GameObject go)
        {
            _ChangeSettingsTab(SettingsTabType.BasicSettings);
        }

        private void _OnClickTabConsole(GameObject go)
        {
            _ChangeSettingsTab(SettingsTabType.Console);
        }

        private void _OnClickTabTips(GameObject go)
        {
            _ChangeSettingsTab(SettingsTabType.Tips);
        }

        private void _OnClickTabCopyright(GameObject go)
        {
            _ChangeSettingsTab(SettingsTabType.Copyright);
        }

        private void _ChangeSettingsTab(SettingsTabType type)
        {
        }

        /// <summary>
        /// Order matters. Registration runs first so that _goldAddButton and _diamondAddButton
        /// exist when _InitConsole looks for their captions. The config is then fetched once and
        /// passed to each section. The labels used by _OnShowImpl are cached last.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            _InitRegisterEvent();
            _InitTabs();

            // A null config leaves captions unset, but all handlers are already registered by this
            // point.
            UISettingsConfig windowConfig = Metadata.MetadataManager.Instance.GetConfig<UISettingsConfig>();
            _InitBasicSettings(windowConfig);
            _InitConsole(windowConfig);
            _InitTips(windowConfig);
            _InitCopyright(windowConfig);

            _idLabel = _GetControlByResourceID<UILabel>(Layout.IDLabel);
            _curAccountLabel = _GetControlByResourceID<UILabel>(Layout.CurrentAccountLabel);
            _curRoleLabel = _GetControlByResourceID<UILabel>(Layout.CurrentRoleLabel);
            _curServerLabel = _GetControlByResourceID<UILabel>(Layout.CurrentServerLabel);
        }

        protected override void _DisposeImpl()
        {
        }

        /// <summary>
        /// Fills the account and server labels only when there is a current account, and the ID and
        /// role labels only when there is a current role. Otherwise those labels keep their
        /// previous text. The role ID is shown via ToString.
        /// </summary>
        protected override void _OnShowImpl()
        {
            Client.Account.Account account = AccountManager.Instance.CurrentAccount;
            if (account != null)
            {
                _curAccountLabel.SetTextEx(account.CurrentUsername);
                _curServerLabel.SetTextEx(account.CurrentServerName);
            }
            Client.Account.Role role = AccountManager.Instance.CurrentRole;
            if (role != null)
            {
                _idLabel.SetTextEx(role.SelectedRoleId.ToString());
                _curRoleLabel.SetTextEx(role.SelectedRoleShowInfo.name);
            }
            _OnShowConsoleImpl();
        }

        /// <summary>
        /// Hiding only undoes the console subscriptions made on show.
        /// </summary>
        protected override void _OnHideImpl()
        {
            _OnHideConsoleImpl();
        }

        /// <summary>
        /// Registers the basic-settings, switch, exit and log-send buttons, then hands over to the
        /// console registration. _InitConsole depends on that console registration having run.
        /// </summary>
        private void _InitRegisterEvent()
        {
            _RegisterButtonClick(Layout.EffectOnButton, _OnClickEffectOnButton);
            _RegisterButtonClick(Layout.EffectOffButton, _OnClickEffectOffButton);

            _RegisterButtonClick(Layout.SoundOnButton, _OnClickSoundOnButton);
            _RegisterButtonClick(Layout.SoundOffButton, _OnClickSoundOffButton);

            _RegisterButtonClick(Layout.SwitchAccountButton, _OnClickSwitchAccountButton);
            _RegisterButtonClick(Layout.SwitchRoleButton, _OnClickSwitchRoleButton);
            _RegisterButtonClick(Layout.SwitchServerButton, _OnClickSwitchServerButton);

            _RegisterButtonClick(Layout.ExitButton, _OnClickExitButton);

            // Both log roots are found under the window's transform. SendLogButton is then
            // resolved inside each root, so the two rows share a child name but get different
            // handlers.
            Transform lastTitleTrans = UITools.InitTransform(Layout.LastLogRoot, transform, true);
            Transform curTitleTrans = UITools.InitTransform(Layout.CurrentLogRoot, transform, true);
            _RegisterButtonClick(UITools.InitTransform(Layout.SendLogButton, lastTitleTrans).gameObject, _OnClickSendLastLogButton);
            _RegisterButtonClick(UITools.InitTransform(Layout.SendLogButton, curTitleTrans).gameObject, _OnClickSendCurLogButton);

            _InitRegisterConsoleEvent();
        }

        private void _OnClickEffectOnButton(GameObject go)
        {
            _controller.SwitchEffectOn();
        }

        private void _OnClickEffectOffButton(GameObject go)
        {
            _controller.SwitchEffectOff();
        }

        private void _OnClickSoundOnButton(GameObject go)
        {
            _controller.SwitchSoundOn();
        }

        private void _OnClickSoundOffButton(GameObject go)
        {
            _controller.SwitchSoundOff();
        }

        private void _OnClickSwitchAccountButton(GameObject go)
        {
            _controller.SwitchAccount();
        }

        private void _OnClickSwitchRoleButton(GameObject go)
        {
            _controller.SwitchRole();
        }

        private void _OnClickSwitchServerButton(GameObject go)
        {
            _controller.SwitchServer();
        }

        /// <summary>
        /// Closing goes through the controller's Visible property rather than through the window
        /// itself.
        /// </summary>
        private void _OnClickExitButton(GameObject go)
        {
            _controller.Visible = false;
        }

        /// <summary>
        /// The two log handlers differ only in the first argument to UploadLog: false for the
        /// current-log row and true for the last-log row.
        /// </summary>
        private void _OnClickSendCurLogButton(GameObject go)
        {
            LogUploader.Instance.UploadLog(false, false, string.Empty);
        }

        private void _OnClickSendLastLogButton(GameObject go)
        {
            LogUploader.Instance.UploadLog(true, false, string.Empty);
        }

        /// <summary>
        /// Sets only static captions from config. The live ID, account, role and server values are
        /// written later in _OnShowImpl. The log roots are looked up again here rather than reused
        /// from _InitRegisterEvent.
        /// </summary>
        private void _InitBasicSettings(UISettingsConfig windowConfig)
        {
            if (null != windowConfig)
            {
                _GetControlByResourceID<UILabel>(Layout.EffectLabel).SetTextEx(windowConfig.effect_text);
                _GetControlByResourceID<UILabel>(Layout.EffectOnLabel).SetTextEx(windowConfig.effect_on_text);
                _GetControlByResourceID<UILabel>(Layout.EffectOffLabel).SetTextEx(windowConfig.effect_off_text);

                _GetControlByResourceID<UILabel>(Layout.SoundLabel).SetTextEx(windowConfig.sound_text);
                _GetControlByResourceID<UILabel>(Layout.SoundOnLabel).SetTextEx(windowConfig.sound_on_text);
                _GetControlByResourceID<UILabel>(Layout.SoundOffLabel).SetTextEx(windowConfig.sound_off_text);

                // 账号信息
                _GetControlByResourceID<UILabel>(Layout.IDNameLabel).SetTextEx(windowConfig.id_text);
                _GetControlByResourceID<UILabel>(Layout.CurrentAccountNameLabel).SetTextEx(windowConfig.current_account_text);
                // 绑定 / 未绑定
                _GetControlByResourceID<UILabel>(Layout.SwitchBindAccountLabel).SetTextEx(windowConfig.bind_account_button_text);
                // Both the bound and unbound captions under the switch account button are filled
                // here; this method does not choose which one is shown.
                _GetControlByResourceID<UILabel>(Layout.SwitchUnBindAccountLabel).SetTextEx(windowConfig.unbind_account_button_text);

                // 角色信息
                _GetControlByResourceID<UILabel>(Layout.CurrentRoleNameLabel).SetTextEx(windowConfig.current_role_text);
                _GetControlByResourceID<UILabel>(Layout.SwitchRoleLabel).SetTextEx(windowConfig.switch_role_button_text);

                // 日志文件发送
                Transform lastTitleTrans = UITools.InitTransform(Layout.LastLogRoot, transform, true);
                Transform curTitleTrans = UITools.InitTransform(Layout.CurrentLogRoot, transform, true);
                
                // Both rows get the same send-button caption but different info text.
                _InitLogLabel(lastTitleTrans, windowConfig.last_log_text, windowConfig.send_log_button_text);
                _InitLogLabel(curTitleTrans, windowConfig.current_log_text, windowConfig.send_log_button_text);

                // 服务器信息
                _GetControlByResourceID<UILabel>(Layout.CurrentServerNameLabel).SetTextEx(windowConfig.current_server_text);
                
                // The server button's caption uses a full path, like the account and role button
                // captions.
                Transform btnServer = _GetControlByResourceID<Transform>(Layout.SwitchServerButton);
                _GetControlByResourceID<UILabel>(Layout.SwitchServerLabel).SetTextEx(windowConfig.switch_server_button_text);
            }
        }

        /// <summary>
        /// Sets the info label and the send-button caption under one log row root, using names
        /// relative to logTrans.
        /// </summary>
        private void _InitLogLabel(Transform logTrans, string infoLabel, string btnLabel)
        {
            UITools.InitLabel(Layout.LogInfoLabel, logTrans).SetTextEx(infoLabel);
            UITools.InitLabel(Layout.SendLogButtonLabel, logTrans).SetTextEx(btnLabel);
        }

        private void _InitTips(UISettingsConfig windowConfig)
        {
            
        }

        private void _InitCopyright(UISettingsConfig windowConfig)
        {
            if (null != windowConfig)
            {
                _GetControlByResourceID<UILabel>(Layout.CopyrightTitleLabel).SetTextEx(windowConfig.copyright_title_text);
                _GetControlByResourceID<UILabel>(Layout.CopyrightContentLabel).SetTextEx(windowConfig.copyright_content_text);
            }
        }
    }
}
