/*
 * Turns the owner's character toward a target chosen from the context or the descriptor over a
 * sampled time. The facing is computed once at start, so later target movement is not followed. A
 * missing target or one without a transform interrupts the action.
 */
using Unique;
using Unique.AIEngine;
using Metadata;
using UnityEngine;
using Client.Character;

namespace Client.StageUnits
{
	public class RotateToCharacter : ActionBase<RotateToCharacterDescriptor>
	{
		private RotateHelper _rotateHelper;
		
		public RotateToCharacter()
		{
		}
		
		protected override void _OnStart()
		{
			var battleStageUnit = _owner as BattleStageUnit;
			var actor = battleStageUnit.ClientCharacter;
			var selfDescriptor = _descriptor;
			ObjectData targetData = null;
			
			if (selfDescriptor.useContext)
			{
				targetData = AIHelper.SelectTarget (_context, (TargetFilterStrategy)_descriptor.targetFilterStrategy);
			}
			else
			{
				targetData = selfDescriptor.target;
			}
			if (targetData == null)
			{
				_Interrupt();
				return;
			}
			var target = AIHelper.GetTransformObject(_context.subFSM, targetData);
			if (target == null)
			{
				_Interrupt();
				return;
			}
			var ownerPosition = actor.GetPosition();
			var targetPosition = target.GetPosition();
			
			targetPosition -= ownerPosition;
			
			if (_descriptor.yAxisOnly)
			{
				// Dropping the height difference keeps the facing horizontal instead of tilting
				// toward the target.
				targetPosition.y = 0;
			}
			
			// The direction to the target is turned by relativeRotation before LookRotation. For
			// example, 90 degrees about Y makes the actor face sideways to the target rather than
			// at it.
			var diff = Quaternion.Euler(_descriptor.relativeRotation) * targetPosition;
			var rotate = Quaternion.LookRotation(diff,Vector3.up);
			var time = _descriptor.time.GetValue ();
			_rotateHelper = RotateHelper.Create (actor, rotate, time);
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
