/*
 * Starts a cut-scene animation at the descriptor's position and rotation. It completes at once
 * when the runtime is disabled, when playback fails, or when waitAnimEnd is off. Otherwise each
 * tick waits for the controller to report Finished.
 */
using Unique;
using Metadata;
using UnityEngine;
using System;
using Client.Animation;
using Anim;

namespace Client.StageUnits
{
	public class PlayCutSceneAnim : ActionBase<PlayCutSceneAnimDescriptor>
	{
		private AnimController anim;

		public PlayCutSceneAnim()
		{
		}
		
		protected override void _OnStart()
		{
			if (!TLAnimRuntimeManager.IsEnabled()) {
				_Complete();
				return;
			}
			anim = TLAnimRuntimeManager.PlayAnimation(_descriptor.id, _descriptor.position, UnityEngine.Quaternion.Euler (_descriptor.rotation), _owner);
			if (anim != null) {
				if (!_descriptor.waitAnimEnd) {
					_Complete ();
				}
			} else {
				global::Console.Error.WriteLine (LocalString_94.AiVF0Wc6T(75374), _descriptor.id);
				_Complete ();
			}
		}
		
		protected override void _Tick(float deltaTime)
		{
			if (anim == null || anim.Finished) {
				_Complete ();
			}
		}
		
		protected override void _OnInterrupt ()
		{
			if (anim != null) {
				// Ending the controller on interruption keeps the animation from playing on after
				// the action stops.
				anim.Finish ();
				anim = null;
			}
		}
		
		protected override void _PrepareRecycle()
		{
			anim = null;
		}
	}
}
