/*
 * Turns the owner's character by a sampled angle about its own up axis over a sampled time. A
 * RotateHelper does the interpolation, and the action completes when the helper reports done. The
 * helper is disposed only at recycle.
 */
using Unique;
using Metadata;
using UnityEngine;
using Client.Character;

namespace Client.StageUnits
{
	public class Rotate : ActionBase<RotateDescriptor>
	{
		private RotateHelper _rotateHelper;
		public Rotate()
		{
		}
		
		protected override void _OnStart()
		{
			var battleStageUnit = _owner as BattleStageUnit;
			var actor = battleStageUnit.ClientCharacter;
			// The turn is applied on top of the current rotation, so the angle is relative.
			var rotate = Quaternion.AngleAxis (_descriptor.angle.GetValue(), actor.GetUp ()) * actor.GetRotation ();
			var time = _descriptor.time.GetValue ();
			_rotateHelper = RotateHelper.Create (actor, rotate, time);
		}

		protected override void _OnInterrupt()
		{
		}

		protected override void _Tick(float deltaTime)
		{
			if (_rotateHelper.Update(deltaTime))
			{
				_Complete();
			}
		}

		protected override void _PrepareRecycle()
		{
			if (_rotateHelper != null)
			{
				_rotateHelper.Dispose();
				_rotateHelper = null;
			}
		}
	}
}
