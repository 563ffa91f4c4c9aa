/*
 * Thin controller for the role-selection window. It names the window resource the base
 * UIController loads and leaves the load, show, hide and dispose hooks empty. Per-frame ticks go
 * to the window once it exists, and login clicks are forwarded to the window's login path.
 */
using UnityEngine;

using Client.StageUnits;
using Client.UI.Window;

using Unique.UIEngine;

using Unique;

namespace Client.UI.Controller
{
	public class UIRoleSelectController : UIController<UIRoleSelectWindow, UIRoleSelectController>
	{
		#region Variables
		#endregion

		#region Properties
		protected override string _WindowResource
		{
			get
			{
                return "UIRoleSelectWindow";
			}
		}
		#endregion

		#region Functions

		#region Load/Dispose
		public UIRoleSelectController()
		{
		}

		protected override void _OnLoadImpl()
		{
		}

		protected override void _OnShowImpl()
		{
		}

		protected override void _OnHideImpl()
		{
		}

		protected override void _OnDisposeImpl()
		{
		}
		#endregion

		/// <summary>
		/// Skips the tick until the base controller has assigned a window instance.
		/// </summary>
		public override void Tick(float deltaTime)
		{
			if (_window != null)
				_window.Tick(deltaTime);
		}

		public void OnClickRoleLogin()
		{
			_window.OnClickRoleLogin();
		}
		#endregion
	}
}
