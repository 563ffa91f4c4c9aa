/*
 * Wraps the shared TopCommonDisplay bar for the pet detail window. OnShow shows the bar and
 * subscribes handlers to its button events, and OnHide hides it and removes the same handlers. The
 * exit button closes the detail window through the window's CloseDetailWindow.
 */
using Client.Stock;
using UnityEngine;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIPetsPanelTop
    {
        private Transform _transform;
        private UIPetInfoDetailWindow _window;
        private TopCommonDisplay _topCommonDisplay;

        public UIPetsPanelTop(Transform transform, UIPetInfoDetailWindow window)
        {
            _transform = transform;
            _window = window;

            // The top bar is found at a fixed path under this panel's transform.
            _topCommonDisplay = new TopCommonDisplay(_transform.DeepFindEx("UICommonTop/main_window_top"));
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
            _Refresh();
            _topCommonDisplay.Show();

            // Handlers are added on every show and removed on hide, so show and hide must stay
            // paired or a handler would be added twice.
            _topCommonDisplay.onClickExitButton += _OnClickExitButton;
            _topCommonDisplay.onClickAddGoldButton += _OnClickAddGoldButton;
            _topCommonDisplay.onClickAddDiamondButton += _OnClickAddDiamondButton;
            _topCommonDisplay.onSwitchedToAlchemy += _OnSwitchedToAlchemy;
            _topCommonDisplay.onSwitchedToChargeVip += _OnSwitchedToChargeVip;
        }

        /// <summary>
        /// Removes exactly the handlers added in OnShow, so a hidden bar no longer calls into this
        /// panel.
        /// </summary>
        public void OnHide()
        {
            _topCommonDisplay.Hide();

            _topCommonDisplay.onClickExitButton -= _OnClickExitButton;
            _topCommonDisplay.onClickAddGoldButton -= _OnClickAddGoldButton;
            _topCommonDisplay.onClickAddDiamondButton -= _OnClickAddDiamondButton;
            _topCommonDisplay.onSwitchedToAlchemy -= _OnSwitchedToAlchemy;
            _topCommonDisplay.onSwitchedToChargeVip -= _OnSwitchedToChargeVip;
        }

        public void OnTick(float deltaTime)
        {
        }

        /// <summary>
        /// 界面刷新
        /// </summary>
        public void Refresh()
        {
            _Refresh();
        }

        #region 界面刷新
        /// <summary>
        /// 界面刷新
        /// </summary>
        private void _Refresh()
        {
        }
        #endregion 界面刷新
        #region 顶部按钮，点击响应
        /// <summary>
        /// 点击添加金币按钮
        /// </summary>
        private void _OnClickAddGoldButton()
        {
        }
        /// <summary>
        /// 点击添加钻石按钮
        /// </summary>
        private void _OnClickAddDiamondButton() {
        }
        private void _OnSwitchedToAlchemy() {
        }
        private void _OnSwitchedToChargeVip() {
        }

        /// <summary>
        /// Exit closes the whole detail window, which in turn runs the window's hide path.
        /// </summary>
        private void _OnClickExitButton()
        {
            _window.CloseDetailWindow();
        }
        #endregion 顶部按钮，点击响应
    }
}
