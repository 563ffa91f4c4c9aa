/*
 * Controller for the pet level-up window: it names the window resource and forwards Tick each
 * frame when a window exists. It reports the window as open only when one has been created and
 * that window itself says it is open, and its lifecycle overrides only defer to the base class.
 */
using UnityEngine;
using Client.UI.Window;
using Client.UI;
using Unique.UIEngine;

namespace Client.UI.Controller
{
	public class UIPetInfoUpLevelController : UIController<UIPetInfoUpLevelWindow, UIPetInfoUpLevelController>
	{
		protected override string _WindowResource
		{
			get { return Resource.UI.Window.UIPetInfoUpLevelWindow; }
		}

		protected override void _OnLoadImpl()
		{
			base._OnLoadImpl();
		}

		protected override void _OnDisposeImpl()
		{
			base._OnDisposeImpl();
		}

		protected override void _OnShowImpl()
		{
			base._OnShowImpl();
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
		}

		public override void Tick(float deltaTime)
		{
			if (_window != null)
			{
				_window.Tick(deltaTime);
			}
		}

		public bool IsOpen()
		{
			return _window != null && _window.IsOpen();
		}
	}
}
