/*
 * Serves the pet up-star result window: it names the window resource and leaves load, dispose,
 * show and hide to the base class. Each frame tick and every open request is forwarded to the
 * window only once a window instance exists.
 */
using Client.UI.Window;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Controller
{
	public class UIPetInfoUpStarResultController : UIController<UIPetInfoUpStarResultWindow, UIPetInfoUpStarResultController>
	{
		public UIPetInfoUpStarResultController()
		{
			ProtectionRuntime.Initialize();
		}

		#region [属性]

		protected override string _WindowResource { get { return EncryptedStrings.Get(140086); } }

		#endregion

		#region [方法]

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

		/// <summary>
		/// Called every frame; until the window has been created this does nothing.
		/// </summary>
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
		#endregion
	}
}
