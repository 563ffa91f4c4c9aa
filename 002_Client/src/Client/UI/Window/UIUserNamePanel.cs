/*
 * Username and password panel inside the login window. Showing it fills the username from the
 * saved account, or from a fallback of the host name plus a digit from 0 to 7, and fills the
 * password with a fixed protected string; the window reads the inputs through the two properties.
 * Clicking the background or a second named element deactivates the panel.
 */
using System;
using System.Net;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UserConfig;

namespace Client.UI.Window
{
	public class UIUserNamePanel
	{
        private UnityEngine.Transform _transform;
        private UIUserLoginWindow    _window;

        private UIInput _inputUsername;
        private UIInput _inputPassword;

        public UIInput InputUsername { get { return _inputUsername; } }
        public UIInput InputPassword { get { return _inputPassword; } }

		/// <summary>
		/// Handlers are registered through the window's Register, so the window must have it ready
		/// before this panel is built.
		/// </summary>
		public UIUserNamePanel(Transform transform, UIUserLoginWindow window)
		{
            _window = window;
            _transform = transform;
            _inputUsername = UITools.InitInput(Utility.Utility.StaticProtectString(111184), transform);
            _inputPassword = UITools.InitInput(Utility.Utility.StaticProtectString(111214), transform);
            var bgGameObject = _transform.DeepFindEx(Utility.Utility.StaticProtectString(111244)).gameObject;
            _window.Register.onClick(bgGameObject, _OnClickBackground);
            _window.Register.onClick(_transform, Utility.Utility.StaticProtectString(111292), _OnClickBackground);
        }
        public void OnShow()
        {
            _SetDefaultUsername();
        }
        public void OnHide() { }
        public void OnOpen()
        {
            if (_transform != null)
            {
                _transform.SetActiveEx(true);
            }
        }
        public void OnClose()
        {
            if (_transform != null)
            {
                _transform.SetActiveEx(false);
            }
        }
        public void OnDispose() { }
        private void _SetDefaultUsername()
        {
            var account = _GetAccount();
            if (_inputUsername != null)
            {
                // Both inputs are limited to 40 characters.
                _inputUsername.characterLimit = 40;
                _inputUsername.value = account;
            }
            if (_inputPassword != null)
            {
                _inputPassword.characterLimit = 40;
                _inputPassword.value = Utility.Utility.StaticProtectString(5714);
            }
        }
        private string _GetAccount()
        {
            // Random.Range with int bounds excludes 8, so the suffix is 0 to 7; the fallback is
            // built on every call even when an account is saved.
            return GameUserConfigManager.Instance.LoadValue(UserConfigs.Account, Dns.GetHostName() + UnityEngine.Random.Range(0, 8));
        }
        private void _OnClickBackground(GameObject go)
        {
            OnClose();
        }
    }
}
