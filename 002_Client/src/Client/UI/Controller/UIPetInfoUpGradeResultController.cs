/*
 * Controller for the pet upgrade-result window: it supplies the window resource and forwards each
 * frame's Tick and the CouldOpen signal to the window, doing nothing while no window instance
 * exists. Its lifecycle overrides only defer to the base class.
 */
using UnityEngine;
using Client.UI.Window;
using Client.UI;
using LanraRel.Bean;
using Unique.UIEngine;

namespace Client.UI.Controller
{
	public class UIPetInfoUpGradeResultController : UIController<UIPetInfoUpGradeResultWindow, UIPetInfoUpGradeResultController>
	{
		protected override string _WindowResource
		{
			get { return Resource.UI.Window.UIPetInfoUpGradeResultWindow; }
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

		public void CouldOpen()
		{
			if (_window != null)
			{
				_window.CouldOpen();
			}
		}
	}
}
