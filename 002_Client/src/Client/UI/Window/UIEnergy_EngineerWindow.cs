/*
 * Shows the engineer overload bar and skill button. The main bar is inverted, and the same value
 * also drives a separate countdown bar that is visible only during OverloadSkillCast. The
 * controller sets the starting state with InitWindowStatus on load and show, reports changes with
 * OnOverloadedStatusChanged, and calls UpdateProgress and Tick each frame. Clicking the button
 * plays a flash and asks the controller to cast. The button, its effect, the progress effect and
 * the floating tween are active only while Overloaded. The other tweens play forward on entering
 * that state and backward on leaving it.
 */
using System.Collections.Generic;
using UnityEngine;

using Client.UI.Controller;

using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIEnergy_EngineerWindow : Unique.UIEngine.UIWindow<UIEnergy_EngineerWindow, UIEnergy_EngineerController>
	{
		public UIEnergy_EngineerWindow ()
		{
			// Starting as Overloaded makes the first InitWindowStatus rewind the tweens with
			// ResetToBeginning.
			_overloadStatus = UIEnergy_EngineerController.OverloadStatus.Overloaded;
		}

		protected override void _InitialiseImpl ()
		{
			_progressBar = new UIEnergyProgressBar (true,
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress0),
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress1),
			                                        _GetControlByResourceID<UIProgressBar>(Layout.Progress2),
			                                        _GetControlByResourceID<Transform>(Layout.ProgressEffect0),
			                                        _GetControlByResourceID<Transform>(Layout.ProgressEffect1),
			                                        _GetControlByResourceID<Transform>(Layout.ProgressEffect2)
 			);

			_effectOnClicked = _GetControlByResourceID<Transform> (Layout.OverloadSkillButtonEffectOnClicked);

			_overloadButton = _GetControlByResourceID<UIButton>(Layout.OverloadSkillButton);
			// Stays disabled until _SetOverloadStatus receives Overloaded.
			_overloadButton.isEnabled = false;
			_RegisterButtonClick (_overloadButton.gameObject, _OnClickOverloadButton);
			
			_overloadButtonEffect = _GetControlByResourceID<Transform>(Layout.OverloadSkillButtonEffect);
			_overloadProgressEffect = _GetControlByResourceID<Transform>(Layout.OverloadProgressEffect);
			
			_tweeners = new List<UITweener>();
			// The two background tweens are collected with the skill node's tweens so they all
			// play together.
			_tweeners.Add(_GetControlByResourceID<Transform>(Layout.OpenTween1).GetComponent(typeof(UITweener)) as UITweener);
			_tweeners.Add(_GetControlByResourceID<Transform>(Layout.OpenTween2).GetComponent(typeof(UITweener)) as UITweener);


			// countdown progress bar
			_countdownTransform = _GetControlByResourceID<Transform> (Layout.CountdownTransform);
			// This is the same Progress0 name as the main bar, resolved with _countdownTransform
			// as the root so it finds the countdown's own bar.
			_countdownProgress = _GetControlByResourceID<UIProgressBar> (Layout.Progress0, _countdownTransform);
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_countdownTransform, false);
			
			// float text animation
			foreach (var tweener in _GetControlByResourceID<Transform>(Layout.OpenTween3).GetComponents<UITweener>()) {
				// A ping-pong tween becomes the floating animation that _SetOverloadStatus
				// toggles, and every other tween joins _tweeners. If several ping-pong tweens
				// exist, the last one found is kept.
				if (tweener.style == UITweener.Style.PingPong) {
					_tweenFloat = tweener;
				} else {
					_tweeners.Add (tweener);
				}
			}
		}

		public void InitWindowStatus(UIEnergy_EngineerController.OverloadStatus status)
		{
			// The previously applied status decides how the tweens are rewound. After Overloaded
			// they are reset to the beginning, and after other states they are sampled at 0.
			// Either way the open animation starts from its first frame.
			_ResetAllTweens (_overloadStatus == UIEnergy_EngineerController.OverloadStatus.Overloaded);
			_SetOverloadStatus (status);
			
			// play open animations only when overloaded
			if (status == UIEnergy_EngineerController.OverloadStatus.Overloaded) {
				// Tweens play forward only when the window opens already overloaded. In other
				// states they stay at their start.
				foreach (var tweener in _tweeners) {
					tweener.PlayForward ();
				}
			}
		}
		
		public void OnOverloadedStatusChanged (UIEnergy_EngineerController.OverloadStatus status)
		{
			_SetOverloadStatus (status);

			if (status == UIEnergy_EngineerController.OverloadStatus.NotOverloaded) {
				// Turning the effect off and then on restarts it, so falling back to NotOverloaded
				// replays the same flash as a click.
				Unique.UIEngine.ExtendedTransform.SetActiveEx(_effectOnClicked, false);
				Unique.UIEngine.ExtendedTransform.SetActiveEx(_effectOnClicked, true);
			}
			// The countdown bar is shown only while the skill runs, which matches the time
			// fraction the controller sends in that state.
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_countdownTransform, status == UIEnergy_EngineerController.OverloadStatus.OverloadSkillCast);
		
			foreach (var tweener in _tweeners) {
				// Play(true) runs each tween forward when Overloaded, and Play(false) runs it back
				// for either other state. Moving from OverloadSkillCast to NotOverloaded therefore
				// plays them backward again.
				tweener.Play (status == UIEnergy_EngineerController.OverloadStatus.Overloaded);
			}
		}
		
		public void UpdateProgress(float value)
		{
			// The countdown bar takes the raw value. The main bar animates only when the value
			// rises, so the shrinking cast timer is applied without a transition.
			_countdownProgress.value = value;
			_progressBar.SetValue(value, value > _progressBar.GetValue());
		}
		
		public void Tick(float deltaTime)
		{
			_progressBar.Tick (deltaTime);
		}

		private void _SetOverloadStatus (UIEnergy_EngineerController.OverloadStatus status)
		{
			_overloadStatus = status;
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_overloadButtonEffect, status == UIEnergy_EngineerController.OverloadStatus.Overloaded);
			_overloadButton.isEnabled = status == UIEnergy_EngineerController.OverloadStatus.Overloaded;
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_overloadProgressEffect, status == UIEnergy_EngineerController.OverloadStatus.Overloaded);
			_tweenFloat.enabled = status == UIEnergy_EngineerController.OverloadStatus.Overloaded;
		}

		private void _OnClickOverloadButton(GameObject go)
		{
			// The same off-then-on restart as in OnOverloadedStatusChanged, so each click replays
			// the flash.
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_effectOnClicked, false);
			Unique.UIEngine.ExtendedTransform.SetActiveEx(_effectOnClicked, true);

			// The status does not change here. The controller's next Tick sees the mark and
			// reports OverloadSkillCast.
			_controller.CastOverloadSkill ();
		}
		
		/// <summary>
		/// True means the tweens were last played forward and are reset to the beginning. False
		/// samples them at 0.
		/// </summary>
		private void _ResetAllTweens(bool lastDirection)
		{
			foreach (var tweener in _tweeners) {
				if (lastDirection) {
					tweener.ResetToBeginning ();
				} else {
					tweener.Sample (0f, false);
				}
			}
		}

		private UIEnergyProgressBar _progressBar;

		private Transform _effectOnClicked;
		private Transform _countdownTransform;
		private UIProgressBar _countdownProgress;

		private UIButton _overloadButton;
		private Transform _overloadButtonEffect;
		private Transform _overloadProgressEffect;

		private List<UITweener> _tweeners;
		private UITweener _tweenFloat;

		private UIEnergy_EngineerController.OverloadStatus _overloadStatus;

		#region Resource Layout Management
		public override System.Type LayoutType
		{
			get { return typeof(Layout); }
		}
		
		[UILayout]
		public class Layout
		{
			public const string OverloadSkillButtonEffectOnClicked = "gfx_fire";

			public const string OverloadSkillButton = "skill/button";
			public const string OverloadSkillButtonEffect = "skill/gfx";
			public const string OverloadProgressEffect = "gfx_start";
			
			public const string OpenTween1 = "background3";
			public const string OpenTween2 = "background4";
			public const string OpenTween3 = "skill";
			
			public const string Progress0 = "Progress Bar";
			public const string Progress1 = "bar1/Progress Bar";
			public const string Progress2 = "bar2/Progress Bar";
			
			public const string ProgressEffect0 = "Progress Bar_thumb";
			public const string ProgressEffect1 = "bar1/progressbar_thumb";
			public const string ProgressEffect2 = "bar2/progressbar_thumb";

			public const string CountdownTransform = "emberblade/countdown";
			public const string CountdownProgress = "Progress Bar";
		}
		#endregion
	}
}
