/*
 * Drives the in-battle revive prompt. Initialisation finds the labels, sprites and buttons by
 * their Layout paths, wires both revive buttons to the controller's RequestRevive, and wires both
 * cancel buttons to RequestDead. Each show reads display strings from the Lua table returned by
 * Battle.getStackData. The current battle type then decides which revive button, cost row and
 * cancel button are visible. Callers fill in the rest through the public setters: style, remaining
 * count, cost, total and countdown. These setters use fields and config set in _InitialiseImpl, so
 * they depend on initialisation having run.
 */
namespace Client.UI.Window
{
    #region Glossary

    using LuaInterface;
    using Metadata;
    using Unique.UIEngine;
    using UnityEngine;

    #endregion

    /// UI窗口: 复活
    public class UIReviveWindow : UIWindow<UIReviveWindow, Client.UI.Controller.UIReviveController>
    {
        /// 样式
        public enum Style
        {
            /// 物品
            Item,

            /// 钻石
            RMB
        }

        /// UI结构
        [UILayout]
        public static class Layout
        {
            /// 复活按钮
            public static readonly string Button_Revive = "Button_Revive";

            /// 放弃按钮
            public static readonly string Button_Dead = "Button_Dead";

            /// Sprite: 复活时间甜甜圈
            public static readonly string Sprite_Countdown = "countDown/Sprite_countdown_y";

            /// 消耗样式
            public static readonly string Sprite_NeedIcon = "Reviven_btn/Cost_Tran/Sprite_NeedIcon";

            /// 拥有样式
            public static readonly string Sprite_CostIcon = "Reviven_btn/Cost_Tran/Sprite_CostIcon";

            /// 剩余复活次数提示文本
            public static readonly string Label_ReviveText = "Reviven_btn/Cost_Tran/Label_ReviveText";

            /// 剩余复活次数
            public static readonly string Label_ReviveRestCount = "Reviven_btn/Cost_Tran/Label_consume_num";

            /// 消耗样式
            public static readonly string Label_CostCount = "Reviven_btn/Cost_Tran/Label_have_num";

            /// 拥有样式
            public static readonly string Label_Total = "Reviven_btn/Cost_Tran/Label_all_num";

            /// 文本
            public static readonly string Label_Button_Revive_I18N = "Ok_button/Label_Button_Revive_I18N";

            /// Label: 文本
            public static readonly string Label_Button_Dead_I18N = "Cancel_button/Label_Button_Dead_I18N";

            /// Label: 倒计时
            public static readonly string Label_countdown = "countDown/Label_countdown";

            /// Label: 描述
            public static readonly string Label_desc = "Label_desc";

            /// <summary>
            /// Sprite name that _UpdateLayout puts on both cost icons for Style.RMB.
            /// </summary>
            public static readonly string SpriteName_MoneyDiamond = "zuanshi";
            /// <summary>
            /// Sprite name that _UpdateLayout puts on both cost icons for Style.Item.
            /// </summary>
            public static readonly string SpriteName_ReviveItem = "icon_diamond";

            /// Widget: 花费节点
            public static readonly string Cost_Tran = "Reviven_btn/Cost_Tran";

            /// Widget: 按钮Label
            public static readonly string ReviveBtnLabel = "Ok_button/ReviveBtnLabel";

            // Sprite: 选择复活钻石图标
            public static readonly string DiamondSp = "Reviven_btn/Cost_Tran/Sprite_CostIcon";

            /// Widget: 复活按钮2
            public static readonly string Button2_Revive = "Ok2_button";

            /// Widget: 按钮2Label
            public static readonly string Ok2_buttonLabel = "Ok2_button/ReviveBtnLabel";

            /// Widget: 取消按钮2
            public static readonly string Tower_Team_cancel_button = "Tower_Team_cancel_button";
        }

        /// 构造
        public UIReviveWindow()
        {
            // Only the stored default; the icons are not changed until SetStyle runs
            // _UpdateLayout.
            _style = Style.RMB;
        }

        #region BaseLogic

        protected override void _InitialiseImpl()
        {
            // Config that supplies the button captions and the remaining-count texts used by
            // SetRemainReviveCount.
            _config = MetadataManager.Instance.GetConfig<UIReviveWindowConfig>(false);

            // Transform
            _buttonTrans = this._GetControlByResourceID<Transform>(Layout.Button_Revive);
            _button2Trans = this._GetControlByResourceID<Transform>(Layout.Button2_Revive);

            // Button
            _button_Revive = this._RegisterButtonClick(Layout.Button_Revive, _OnClick_Button_Revive);
            // Sets the listener's cdClick to 0 on the first revive button; the same is done for
            // the second button below.
            UIEventListener.Get(_button_Revive.gameObject).cdClick = 0f;
            // The second revive button shares the first button's handler, so either one sends
            // RequestRevive.
            _button2_Revive = this._RegisterButtonClick(Layout.Button2_Revive, _OnClick_Button_Revive);
            UIEventListener.Get(_button2_Revive.gameObject).cdClick = 0f;
            // The normal cancel button and the tower cancel button registered below both go to
            // _OnClick_Button_Dead.
            this._RegisterButtonClick(Layout.Button_Dead, _OnClick_Button_Dead);

            // Label
            _label_ReviveText = this._GetControlByResourceID<UILabel>(Layout.Label_ReviveText);
            _label_ReviveRestCount = this._GetControlByResourceID<UILabel>(Layout.Label_ReviveRestCount);
            _label_CostCount = this._GetControlByResourceID<UILabel>(Layout.Label_CostCount);
            _label_Total = this._GetControlByResourceID<UILabel>(Layout.Label_Total);

            // Sprite
            _sprite_NeedIcon = this._GetControlByResourceID<UISprite>(Layout.Sprite_NeedIcon);
            _sprite_CostIcon = this._GetControlByResourceID<UISprite>(Layout.Sprite_CostIcon);

            _label_countdown = this._GetControlByResourceID<UILabel>(Layout.Label_countdown);

            _costTrans = this._GetControlByResourceID<Transform>(Layout.Cost_Tran);

            // Button文本
            this._GetControlByResourceID<UILabel>(Layout.Label_Button_Revive_I18N).SetTextEx(_config.text_ok);
            // Captions come from config once, at initialisation; the revive label text is replaced
            // on each show from Lua.
            this._GetControlByResourceID<UILabel>(Layout.Label_Button_Dead_I18N).SetTextEx(_config.text_cancel);
            _reviveLabel = this._GetControlByResourceID<UILabel>(Layout.ReviveBtnLabel);
            _revive2Label = this._GetControlByResourceID<UILabel>(Layout.Ok2_buttonLabel);

            _desc_Label = this._GetControlByResourceID<UILabel>(Layout.Label_desc);
            // Same path as Layout.Sprite_CostIcon, so this refers to the same sprite node as
            // _sprite_CostIcon.
            _diamondSp = this._GetControlByResourceID<UISprite>(Layout.DiamondSp);

            _towerCancelTeamBtn = this._GetControlByResourceID<UIButton>(Layout.Tower_Team_cancel_button);
            this._RegisterButtonClick(Layout.Tower_Team_cancel_button, _OnClick_Button_Dead);
            // Fetched as a Transform so _OnShowImpl can toggle its visibility; it is hidden on
            // every show.
            _towerCancelTeamTran = this._GetControlByResourceID<Transform>(Layout.Tower_Team_cancel_button);
            _normalCancelTran = this._GetControlByResourceID<Transform>(Layout.Button_Dead);
        }

        protected override void _DisposeImpl()
        {

        }

        protected override void _OnShowImpl()
        {
            // The Lua function returns a table of display strings; the keys read here and below
            // are reviveBtnText, towerRebirthText, resurrectionText and DeadText.
            LuaFunction stackFunc = Lua.LuaManager.Instance.GetLuaFunction("Battle.getStackData");
            LuaResult lresult = stackFunc.CallFunc("Battle.getStackData");
            LuaTable luaTable = lresult.GetObject() as LuaTable;
            string reviveBtnText = luaTable["reviveBtnText"] as string;
            _reviveLabel.SetTextEx(reviveBtnText);
            // Both revive buttons are hidden and the cost row is shown first, so each branch only
            // needs to switch on what it uses; without this reset, a button from an earlier show
            // could stay visible.
            _buttonTrans.SetActiveEx(false);
            _button2Trans.SetActiveEx(false);
            _costTrans.SetActiveEx(true);

            string descStr = string.Empty;
            // CurrentBattleType is cast to ClientStageType so it can be compared with the stage
            // values below.
            var stype = (Client.Stages.ClientStageType)(Client.Game.Instance.CurrentBattleType);
            _towerCancelTeamTran.SetActiveEx(false);
            _normalCancelTran.SetActiveEx(true);
            // AlterTower shows the first revive button, with the tower-specific description.
            if (stype == Client.Stages.ClientStageType.AlterTower)
            {
                _buttonTrans.SetActiveEx(true);
                descStr = luaTable["towerRebirthText"] as string;
            }
            else if (stype == Client.Stages.ClientStageType.Raid || stype == Client.Stages.ClientStageType.RaidBoss)
            {
                _button2Trans.SetActiveEx(true);
                descStr = luaTable["resurrectionText"] as string;
                _revive2Label.SetTextEx(luaTable["DeadText"] as string);
                _costTrans.SetActiveEx(false);
                if (stype == Client.Stages.ClientStageType.Raid)
                {
                    #region 守卫庇护逻辑
                    // Only Raid asks Lua whether the death protection applies.
                    LuaResult protectionResult = stackFunc.CallFunc("Battle.getMarginProtectedFromDeath");
                    LuaTable protectionTable = protectionResult.GetObject() as LuaTable;
                    if (protectionTable != null)
                    {
                        // GetBoolean(false) gives false if the call yields no boolean, so the
                        // buttons stay as set above.
                        bool blMarginProtectedFromDeath = protectionTable.GetFunction("Battle.getMarginProtectedFromDeath").CallFunc().GetBoolean(false);
                        if (blMarginProtectedFromDeath)
                        {
                            // When protected, both revive buttons and both cancel buttons are
                            // hidden, leaving none of them on screen.
                            _button2Trans.SetActiveEx(false);
                            _normalCancelTran.SetActiveEx(false);
                        }
                    }
                    #endregion
                }
            }
            else
            {
                // All other battle types use the first revive button with the general resurrection
                // text.
                _buttonTrans.SetActiveEx(true);
                descStr = luaTable["resurrectionText"] as string;
            }
            _desc_Label.SetTextEx(descStr);
        }

        protected override void _OnHideImpl()
        {

        }

        #endregion

        #region Events

        protected void _OnClick_Button_Revive(GameObject go)
        {
            // Only forwards to the controller; the window itself keeps no revive state.
            _controller.RequestRevive();
        }

        protected void _OnClick_Button_Dead(GameObject go)
        {
            _controller.RequestDead();
        }

        #endregion

        /// 布局类型
        public override System.Type LayoutType
        {
            get
            {
                // Tells the base window which class holds the [UILayout] path constants.
                return typeof(Layout);
            }
        }

        #region Components

        private Transform _buttonTrans;
        private Transform _button2Trans;
        private Transform _avtivityTrans;
        private Transform _normalTrans;
        private Transform _costTrans;

        private UIButton _button_Revive;
        private UIButton _button2_Revive;

        private UISprite _sprite_NeedIcon;
        private UISprite _sprite_CostIcon;
        private UILabel _label_ReviveRestCount;
        private UILabel _label_ReviveText;
        private UILabel _label_CostCount;
        private UILabel _label_Total;

        private UILabel _label_countdown;

        private UILabel _reviveLabel;
        private UILabel _revive2Label;
        private UILabel _desc_Label;
        private UISprite _diamondSp;

        #endregion

        #region whole tower clear hp all dead close cancel button Fields

        private UIButton _towerCancelTeamBtn;
        private Transform _towerCancelTeamTran;
        private Transform _normalCancelTran;

        #endregion

        /// <summary>
        /// Read only by _UpdateLayout.
        /// </summary>
        private Style _style;
        #region metadatum

        private UIReviveWindowConfig _config;

        #endregion

        #region Protocols

        /// 设置样式
        public void SetStyle(Style style)
        {
            // Storing the style before _UpdateLayout matters, because the switch reads _style.
            _style = style;

            this._UpdateLayout();
        }

        /// 设置复活按钮状态
        public void SetReviveButtonEnable(bool value)
        {
            // Affects only the first revive button; the second revive button is left as it is.
            _button_Revive.SetButtonEnabledEx(value);
        }

        /// 设置复活时间的倒计时
        public void SetCountdown(float precent)
        {
            // The cast drops the fraction toward zero, so 4.7 shows "4" and -0.5 shows "0".
            _label_countdown.SetTextEx(((int)precent).ToString());
        }

        /// 设置剩余复活次数
        public void SetRemainReviveCount(int count)
        {
            string remainCountStr = string.Empty;
            string reviveStr = string.Empty;
            // For example, count 3 gives format_0_remainCount formatted with 3; a count of 0 or
            // less gives text_remainCountExhausted. Both branches use text_revive for the caption.
            if (count > 0)
            {
                remainCountStr = _config.format_0_remainCount.Format(count);
                reviveStr = _config.text_revive;
            }
            else
            {
                remainCountStr = _config.text_remainCountExhausted;
                reviveStr = _config.text_revive;
            }

            var stype = (Client.Stages.ClientStageType)(Client.Game.Instance.CurrentBattleType);
            // In Raid and RaidBoss the strings built above are not displayed; the count label is
            // hidden and the caption comes from Lua's deadPrompt.
            if (stype == Client.Stages.ClientStageType.Raid || stype == Client.Stages.ClientStageType.RaidBoss)
            {
                LuaFunction stackFunc = Lua.LuaManager.Instance.GetLuaFunction("Battle.getStackData");
                LuaResult lresult = stackFunc.CallFunc("Battle.getStackData");
                LuaTable luaTable = lresult.GetObject() as LuaTable;

                _label_ReviveRestCount.transform.SetActiveEx(false);
                string deadPrompt = luaTable["deadPrompt"] as string;
                _label_ReviveText.SetTextEx(deadPrompt);
            }
            else
            {
                // The count label is switched back on here, because a Raid call may have hidden it
                // earlier.
                _label_ReviveRestCount.transform.SetActiveEx(true);
                _label_ReviveRestCount.SetTextEx(remainCountStr);
                _label_ReviveText.SetTextEx(reviveStr);
            }
        }

        /// 设置消耗，钻石或道具
        public void SetCostCount(int count)
        {
            // The value is shown as given, with no formatting and no check against the total.
            _label_CostCount.SetTextEx(count.ToString());
        }

        /// 设置个人钻石或道具
        public void SetTotalCount(long count)
        {
            // Takes a long, unlike SetCostCount, and likewise writes the plain number.
            _label_Total.SetTextEx(count.ToString());
        }

        /// 更新布局
        private void _UpdateLayout()
        {
            // Both icons always get the same sprite; a style outside Item and RMB leaves them
            // unchanged.
            switch (_style)
            {
                case Style.Item:
                    {
                        _sprite_NeedIcon.SetSpriteNameEx(Layout.SpriteName_ReviveItem);
                        _sprite_CostIcon.SetSpriteNameEx(Layout.SpriteName_ReviveItem);
                    }
                    break;

                case Style.RMB:
                    {
                        _sprite_NeedIcon.SetSpriteNameEx(Layout.SpriteName_MoneyDiamond);
                        _sprite_CostIcon.SetSpriteNameEx(Layout.SpriteName_MoneyDiamond);
                    }
                    break;
            }
        }

        #endregion

    }

}
