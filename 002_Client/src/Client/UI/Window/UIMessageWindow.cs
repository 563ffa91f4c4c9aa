/*
 * Message box component that finds its labels, buttons and two panels under a root object by paths
 * built from LanguageKey entries, then shows either a normal panel with one centre button or a
 * network error panel. Initialize must run first: it stores the root, resolves every child and
 * hooks the four button clicks to private handlers. Each handler calls the matching public
 * callback when one is set and then hides the window; the network handler then also quits the
 * application.
 */
using System;
using UnityEngine;
using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIMessageWindow : MonoBehaviour
    {
        
        /// <summary>
        /// Root given to Initialize; every child lookup and Show, Hide and Dispose act on it.
        /// </summary>
        private GameObject _gameObject = null;

        private UILabel _lb_content = null;

        private UILabel _lb_title = null;

        private UILabel _lb_net_error_title = null;

        private UILabel _lb_net_error_content = null;

        private UILabel _lb_net_button = null;

        private UILabel _lbMessageboxRight = null;
        private UILabel _lbMessageboxCenter = null;
        private UILabel _lbMessageboxLeft = null;

        private GameObject _btnMessageboxRight = null;
        private GameObject _btnMessageboxCenter = null;
        private GameObject _btnMessageboxLeft = null;
        private GameObject _btnMessageNet = null;

        private GameObject _tfNormalPanel;
        private GameObject _tfNetPanel;

        public void Initialize(GameObject go)
        {
            // The root must be stored before _InitialiseImpl, because every lookup searches under
            // it; the buttons are resolved there before the click listeners below are attached.
            _gameObject = go;
            _InitialiseImpl();

            // The listeners call private handlers rather than the public callbacks, so callbacks
            // assigned after Initialize are still used and every click also hides the window.
            UIEventListener.Get(_btnMessageboxRight).onClick += _OnBtnClickRight;
            UIEventListener.Get(_btnMessageboxCenter).onClick += _onBtnClickCenter;
            UIEventListener.Get(_btnMessageboxLeft).onClick += _onBtnClickLeft;
            UIEventListener.Get(_btnMessageNet).onClick += _onBtnClickNet;
        }

        /// <summary>
        /// Normal mode shows the normal panel, hides the network panel and leaves only the centre
        /// button active, labelled with ok; the left and right button labels are not set here.
        /// </summary>
        public void SetNormalLabel(string title, string content, string ok)
        {
            _lb_title.SetTextEx(title);
            _lb_content.SetTextEx(content);

            _lbMessageboxCenter.SetTextEx(ok);

            _tfNormalPanel.SetActiveEx(true);
            _tfNetPanel.SetActiveEx(false);

            _btnMessageboxCenter.SetActiveEx(true);
            _btnMessageboxLeft.SetActiveEx(false);
            _btnMessageboxRight.SetActiveEx(false);
        }

        /// <summary>
        /// Network mode swaps the panels and fills the network title, content and button text;
        /// arguments left out reach SetTextEx as null. Neither label method activates the root,
        /// Show does that.
        /// </summary>
        public void SetNetLabel(string title = null, string content = null, string ok = null)
        {
            _tfNormalPanel.SetActiveEx(false);
            _tfNetPanel.SetActiveEx(true);

            _lb_net_button.SetTextEx(ok);

            _lb_net_error_title.SetTextEx(title);
            _lb_net_error_content.SetTextEx(content);
        }

        /// <summary>
        /// Each callback is a single stored delegate: assigning replaces the earlier one, and null
        /// means no callback.
        /// </summary>
        public UIEventListener.VoidDelegate OnClickRight //设置回调函数
        {
            get { return _onClickRight; }
            set { _onClickRight = value; }
        }

        public UIEventListener.VoidDelegate OnClickCenter
        {
            get { return _onClickCenter; }
            set { _onClickCenter = value; }
        }

        public UIEventListener.VoidDelegate OnClickLeft //设置回调函数
        {
            get { return _onClickLeft; }
            set { _onClickLeft = value; }
        }

        public UIEventListener.VoidDelegate OnClickNetButton
        {
            get { return _onClickNet; }
            set { _onClickNet = value; }
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        public void Show()
        {
            _gameObject.SetActiveEx(true);
        }

        /// <summary>
        /// 隐藏窗口
        /// </summary>
        public void Hide()
        {
            _gameObject.SetActiveEx(false);
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Dispose()
        {
            // Object.Destroy takes effect at the end of the frame, so the button objects can still
            // be reached when their listeners are removed below.
            if (null != _gameObject)
            {
                UnityEngine.Object.Destroy(_gameObject);
                _gameObject = null;
            }

            // Each click handler is detached only if its public callback is currently set.
            if (null != OnClickRight)
                UIEventListener.Get(_btnMessageboxRight).onClick -= _OnBtnClickRight;

            if (null != OnClickCenter)
                UIEventListener.Get(_btnMessageboxCenter).onClick -= _onBtnClickCenter;

            if (null != OnClickLeft)
                UIEventListener.Get(_btnMessageboxLeft).onClick -= _onBtnClickLeft;

            if (null != OnClickNetButton)
                UIEventListener.Get(_btnMessageNet).onClick -= _onBtnClickNet;

        }

        /// <summary>
        /// 点击回调右边按钮
        /// </summary>
        /// <param name="go">go</param>
        private void _OnBtnClickRight(GameObject go)
        {
            if(null != OnClickRight)
                OnClickRight(go);

            // Hide runs after the callback, so even a callback that calls Show or sets new labels
            // ends with the window hidden.
            Hide();
        }

        /// <summary>
        /// 点击回调中间按钮
        /// </summary>
        /// <param name="go">go</param>
        private void _onBtnClickCenter(GameObject go)
        {
            if (OnClickCenter != null)
                OnClickCenter(go);

            Hide();
        }

        /// <summary>
        /// 点击回调左边按钮
        /// </summary>
        /// <param name="go">go</param>
        private void _onBtnClickLeft(GameObject go)
        {
            if(null!=OnClickLeft)
                OnClickLeft(go);

            Hide();
        }

        private void _onBtnClickNet(GameObject go)
        {
            if (OnClickNetButton != null)
                OnClickNetButton(go);
            Hide();
            // Quit is requested on every click of this button, after the callback and the hide;
            // Unity ignores Application.Quit in the editor.
            Application.Quit();
        }

        private void _InitialiseImpl()
        {
            // Each path comes from AssetPath.CreatePath on a LanguageKey constant, and each
            // label's text is cleared as it is found.
            _InitLabel(ref _lb_content,AssetPath.CreatePath(LanguageKey.UI_MESSAGE_LABEL_CONTENT));
            _InitLabel(ref _lb_title,AssetPath.CreatePath(LanguageKey.UI_MESSAGE_LABEL_TITLE));

            _InitLabel(ref _lbMessageboxRight,AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_RIGHT));
            _InitLabel(ref _lbMessageboxCenter, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER));
            _InitLabel(ref _lbMessageboxLeft, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_LEFT));

            _InitLabel(ref _lb_net_error_title, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_TITLE));
            _InitLabel(ref _lb_net_error_content, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_CONTENT));

            _InitLabel(ref _lb_net_button, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_BUTTON));
         
            _InitGameObject(ref _btnMessageboxRight, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_RIGHT_GO));
            _InitGameObject(ref _btnMessageboxCenter, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_CENTER_GO));
            // The left button object is found through its own button key, like the others.
            _InitGameObject(ref _btnMessageboxLeft, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_MESSAGEBOX_LEFT_GO));
            _InitGameObject(ref _btnMessageNet, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_BUTTON_GO));

            _InitGameObject(ref _tfNormalPanel, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NORMAL_PANEL));
            _InitGameObject(ref _tfNetPanel, AssetPath.CreatePath(LanguageKey.UI_MESSAGE_NET_PANEL));
        }

        private void _InitLabel(ref UILabel label, string labelname)
        {
            if (null != _gameObject)
            {
                // Find's result is used without a null check, so every label path must exist under
                // the root.
                label = _gameObject.transform.Find(labelname).GetComponent(typeof(UILabel)) as UILabel;
                if (null != label)
                {
                    label.text = string.Empty;
                }
            }

        }

        private void _InitGameObject(ref GameObject obj, string name)
        {
            if (null != _gameObject)
            {
                // The same applies here: each object path must exist under the root.
                obj = _gameObject.transform.Find(name).gameObject;

            }
        }

        /// <summary>
        /// Backing fields for the public callback properties.
        /// </summary>
        private UIEventListener.VoidDelegate _onClickRight;

        private UIEventListener.VoidDelegate _onClickCenter;

        private UIEventListener.VoidDelegate _onClickLeft;

        private UIEventListener.VoidDelegate _onClickNet;
    }
}
