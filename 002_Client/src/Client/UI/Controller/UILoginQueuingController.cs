/*
 * Wraps the login-queue window and keeps the last rank and time while the window is not loaded,
 * applying them once it loads.
 */
using UnityEngine;
using Unique.UIEngine;
using Unique;
using Client.UI.Window;

namespace Client.UI.Controller
{
	public class UILoginQueuingController : UIController<UILoginQueuingWindow, UILoginQueuingController>
	{
		public UILoginQueuingController()
		{
		}

		protected override string _WindowResource
		{
			get
			{
				return @"UILoginQueuingWindow";
			}
		}

		protected override void _OnLoadImpl()
		{
			if (null != _window)
			{
				_window.SetContent(_rank, _leftTime);
			}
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

		public override void Tick(float deltaTime)
		{
		}


		public void SetContent(int rank, int leftTime)
		{
			if (null != _window)
			{
				_window.SetContent(rank, leftTime);
			}
			else
			{
				// The values are cached only while there is no window; once a window exists,
				// updates go straight to it.
				_rank = rank;
				_leftTime = leftTime;
			}
		}

		private int _rank;
		private int _leftTime;
	}
}
