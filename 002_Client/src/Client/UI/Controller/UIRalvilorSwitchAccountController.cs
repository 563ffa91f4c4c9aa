/*
 * A controller for the switch-account window that forwards button-state refreshes to the window,
 * but only when the window is loaded.
 */
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
using Unique;
using Client.Resource;

namespace Client.UI.Controller
{
	public class UIRalvilorSwitchAccountController : UIController<UIRalvilorSwitchAccountWindow, UIRalvilorSwitchAccountController>
	{
		public UIRalvilorSwitchAccountController()
		{
		}

		protected override string _WindowResource
		{
			get
			{
				return @"UIRalvilorSwitchAccountWindow";
			}
		}

		public void UpdateButtonState()
		{
			if (null != this._window)
			{
				this._window.UpdateButtonState();
			}
		}
	}
}
