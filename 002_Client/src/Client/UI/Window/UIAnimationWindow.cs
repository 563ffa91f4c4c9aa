/*
 * Window for the animation overlay: a subtitle label set by its controller, and a skip anchor that
 * skips all running animations when clicked. On each show the skip anchor is shown or hidden
 * according to the skip rules of the animations still running.
 */
using System.Collections.Generic;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using UnityEngine;
using Client.UI;
using Unique;
using Client.Character;
using Client.Animation;
using Anim;
using Client.UserConfig;
using Client;
using Unique.StageUnits;
using Metadata;

namespace Client.UI.Window
{
	public class UIAnimationWindow : UIWindow<UIAnimationWindow, UIAnimationController>
	{
		private UILabel _subtitleLabel;
		private Transform _skipAnchor;

		public UIAnimationWindow()
		{

		}

		protected override void _InitialiseImpl()
		{
			_subtitleLabel = _GetControlByResourceID<UILabel>("SubtitleLabel");
			_subtitleLabel.SetTextEx(string.Empty);

			_skipAnchor = _GetControlByResourceID<Transform>("Anchor_skip");

			_RegisterButtonClick(_skipAnchor.gameObject, go =>
			{
				//跳过tl
				_SkipAnimations();
			});
		}

		protected override void _DisposeImpl()
		{
		}

		protected override void _OnShowImpl()
		{
			if (_ShowSkipAnimationsBtn()) {
				_skipAnchor.SetActiveEx(true);
			} else {
				_skipAnchor.SetActiveEx(false);
			}
		}

		protected override void _OnHideImpl()
		{
		}

		public void SetSubtitle(string content)
		{
			if (_subtitleLabel != null)
			{
				_subtitleLabel.SetTextEx(content);
			}
		}

		/// <summary>
		/// An empty list gives false. NOT_SKIP adds nothing, and USER_DEFINE_SKIP turns the button
		/// on. DEFAULT_CLOSE turns it on only if the player's stored switch for that animation id
		/// is non-zero; a zero switch on any DEFAULT_CLOSE animation hides the button at once,
		/// whatever the others say.
		/// </summary>
		private bool _ShowSkipAnimationsBtn()
		{
			bool needShowSkipBtn = false;
			List<AnimController> animCtrlList = TLAnimRuntimeManager.GetNotFinishedAnims();
			foreach (var animCtrl in animCtrlList)
			{
				switch (animCtrl.Context.Template.anim_skip_type)
				{
					case AnimSkipType.DEFAULT_CLOSE:
						int checkResult = GameUserConfigManager.Instance.LoadRoleValue(GameUserConfigKeys.ANIMATION_SKIP_SWITCH + animCtrl.Context.Template.id, 0);
						if (checkResult == 0)
						{
							return false;
						}
						needShowSkipBtn = true;
						break;
					case AnimSkipType.NOT_SKIP:
						break;
					case AnimSkipType.USER_DEFINE_SKIP:
						needShowSkipBtn = true;
						break;
				}
			}
			return needShowSkipBtn;
		}

		private void _SkipAnimations()
		{
			TLAnimRuntimeManager.SkipAllAnimations();
		}
	}
}
