/*
 * Window for the boss name banner. Its labels, four effect objects and tweeners are looked up
 * once. On show it pulls the controller's stored name, skill, effect type and position, then
 * restarts the position and alpha tweens of both labels from their start. Only the effect object
 * matching the effect type is left active.
 */
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using Unique;
using UnityEngine;
using Metadata;
using Client;
using Client.Character;
using Client.UserConfig;
using Client.UI;

namespace Client.UI.Window
{
	public class UIBossNameWindow : UIWindow<UIBossNameWindow, UIBossNameController>
	{
		private UILabel _nameLabel;
		private UILabel _skillLabel;
		private Transform _bossNameTrans;
		private UITweener _nameTweenerPos;
		private UITweener _nameTweenerAlpha;
		private UITweener _skillTweenerPos;
		private UITweener _skillTweenerAlpha;
		private Transform _gfx1;
		private Transform _gfx2;
		private Transform _gfx3;
		private Transform _gfx4;

		private UIRoot _uiroot;

		public UIBossNameWindow()
		{
		}

		protected override void _InitialiseImpl()
		{
			_uiroot = _transform.GetComponent(typeof(UIRoot)) as UIRoot;

			_nameLabel = _GetControlByResourceID<UILabel>("BossName");
			_skillLabel = _GetControlByResourceID<UILabel>("BossSkill");

			_bossNameTrans = _GetControlByResourceID<Transform>("BossNameTrans");

			// The position and alpha tweeners sit on the same objects as the labels, so the same
			// resource IDs are used.
			_nameTweenerPos = _GetControlByResourceID<TweenPosition>("BossName");
			_nameTweenerAlpha = _GetControlByResourceID<TweenAlpha>("BossName");

			_skillTweenerPos = _GetControlByResourceID<TweenPosition>("BossSkill");
			_skillTweenerAlpha = _GetControlByResourceID<TweenAlpha>("BossSkill");

			_gfx1 = _GetControlByResourceID<Transform>("GFX_1");
			_gfx2 = _GetControlByResourceID<Transform>("GFX_2");
			_gfx3 = _GetControlByResourceID<Transform>("GFX_3");
			_gfx4 = _GetControlByResourceID<Transform>("GFX_4");
		}

		protected override void _DisposeImpl()
		{
		}

		protected override void _OnShowImpl()
		{
			SetNameSkill(_controller.Name, _controller.Skill, _controller.GFXType);
			SetScreenPosition(_controller.Pos);

			if (_nameTweenerPos != null)
			{
				_nameTweenerPos.ResetToBeginning();
				_nameTweenerPos.PlayForward();
			}
			if (_nameTweenerAlpha != null)
			{
				_nameTweenerAlpha.ResetToBeginning();
				_nameTweenerAlpha.PlayForward();
			}
			if (_skillTweenerPos != null)
			{
				_skillTweenerPos.ResetToBeginning();
				_skillTweenerPos.PlayForward();
			}
			if (_skillTweenerAlpha != null)
			{
				_skillTweenerAlpha.ResetToBeginning();
				_skillTweenerAlpha.PlayForward();
			}
		}

		protected override void _OnHideImpl()
		{
		}

		public void SetNameSkill(string name, string skill, int gfxType)
		{
			if (_nameLabel != null)
			{
				_nameLabel.SetTextEx(name);
			}
			if (_skillLabel != null)
			{
				_skillLabel.SetTextEx(skill);
			}

			// All four effects are hidden first so one from an earlier call does not stay on.
			if (_gfx1 != null)
			{
				_gfx1.gameObject.SetActive(false);
			}
			if (_gfx2 != null)
			{
				_gfx2.gameObject.SetActive(false);
			}
			if (_gfx3 != null)
			{
				_gfx3.gameObject.SetActive(false);
			}
			if (_gfx4 != null)
			{
				_gfx4.gameObject.SetActive(false);
			}

			Transform usedGFX = null;
			// Types 1 to 4 pick GFX_1 to GFX_4; any other value leaves every effect hidden.
			switch (gfxType)
			{
				case 1:
					usedGFX = _gfx1;
					break;
				case 2:
					usedGFX = _gfx2;
					break;
				case 3:
					usedGFX = _gfx3;
					break;
				case 4:
					usedGFX = _gfx4;
					break;
				default:
					break;
			}

			if (usedGFX != null)
			{
				usedGFX.gameObject.SetActive(true);
			}
		}


		/// <summary>
		/// Converts a normalized position to local UI coordinates. x is multiplied by half of
		/// manualWidth, and y by half of activeHeight with its sign flipped, so positive y moves
		/// the banner down. Example: pos (0.5, 0.5) with manualWidth 1280 and activeHeight 720
		/// gives local position (320, -180).
		/// </summary>
		public void SetScreenPosition(Vector2 pos)
		{
			if (_bossNameTrans != null)
			{
				Vector3 vec;
				vec.x = pos.x * _uiroot.manualWidth * 0.5f;
				vec.y = -pos.y * _uiroot.activeHeight * 0.5f;
				vec.z = 0;

				_bossNameTrans.localPosition = vec;
			}
		}
	}
}
