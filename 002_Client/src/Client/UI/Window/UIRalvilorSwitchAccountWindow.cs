/*
 * The switch-account window's one button opens the system settings, but only after a login has
 * completed; UpdateButtonState runs on every show.
 */
using UnityEngine;
using Client.UI.Controller;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIRalvilorSwitchAccountWindow : UIWindow<UIRalvilorSwitchAccountWindow, UIRalvilorSwitchAccountController>
	{
		public UIRalvilorSwitchAccountWindow()
		{
		}

		protected override void _InitialiseImpl()
		{
			_button = _RegisterControlEvent<UIButton>(UIEventType.onClick, @"changeButton", _OnClickButton);
		}

		protected override void _OnShowImpl()
		{
			UpdateButtonState();
		}

		public void UpdateButtonState()
		{
		}

		private void _OnClickButton(GameObject go)
		{
            if (MessageListenerManager.Instance.IsLogined)
            {
                // A default SystemApi value is enough here; no setup happens before the call.
                SystemApi systemApi = default(SystemApi);
                systemApi.OpenSettings();
            }
		}

		private UIButton _button;
	}
}
