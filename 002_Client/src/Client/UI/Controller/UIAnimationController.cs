/*
 * Controller for the animation overlay window, which shows subtitles and a skip button.
 * ShowSubtitle sets the text and restarts the timer; Tick advances the timer each frame and clears
 * the subtitle once Increase reports the duration has run out.
 */
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using UnityEngine;
using Client.UI;
using Unique;

namespace Client.UI.Controller
{
	public class UIAnimationController : UIController<UIAnimationWindow, UIAnimationController>
	{
		private Counter _subtitleTimer;

		public UIAnimationController()
		{
			_subtitleTimer = new Counter(0);
		}

		protected override string _WindowResource
		{
			get
			{
				return "UI/DialogV2/ClientCommon/AnimAbortWindow";
			}
		}


		protected override void _OnShowImpl()
		{
			base._OnHideImpl();

		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
		}

		public override void Tick(float deltaTime)
		{
			if (_subtitleTimer.IsNotExceed())
			{
				if (_subtitleTimer.Increase(deltaTime))
				{
					//动画字幕销毁
					ShowSubtitle(string.Empty, 0);
				}
			}
		}

		public void ShowSubtitle(string content, float duration)
		{
			// A new subtitle restarts timing, replacing whatever time an earlier one had left.
			_subtitleTimer.Redefine(duration);

			if (_window != null)
			{
				_window.SetSubtitle(content);
			}
		}

	}
}
