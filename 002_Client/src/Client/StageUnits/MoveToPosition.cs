/*
 * Walks the owner's character to a descriptor position and completes within 0.5 of it. In self
 * space the position is rotated by the actor's rotation and added to its position. This happens
 * once at start, so the target does not move with the actor. The MoveHelper is disposed on
 * completion, interruption or recycle.
 */
using Unique;
using Metadata;
using UnityEngine;
using Client.Character;

namespace Client.StageUnits
{
	public class MoveToPosition : ActionBase<MoveToPositionDescriptor>
	{
		private MoveHelper _moveHelper;
		private Vector3 _targetPosition;
		
		public MoveToPosition()
		{
		}
		
		protected override void _OnStart()
		{
			_moveHelper = MoveHelper.Create((_owner as BattleStageUnit).ClientCharacter);
			_targetPosition = !_descriptor.selfSpace ? _descriptor.position : _moveHelper.Actor.GetRotation() * _descriptor.position + _moveHelper.Actor.GetPosition();
		}
		
		protected override void _Tick(float deltaTime)
		{
			if (_moveHelper.Update(deltaTime, _targetPosition, 0.5f))
			{
				_Complete();
				return;
			}
		}

		protected override void _OnCompleted()
		{
			_StopMove ();
		}
		
		protected override void _OnInterrupt()
		{
			_StopMove ();
		}
		
		void _StopMove()
		{
			if (_moveHelper != null)
			{
				_moveHelper.Dispose ();
				_moveHelper = null;
			}
		}
		
		protected override void _PrepareRecycle()
		{
			_StopMove ();
			_targetPosition = Vector3.zero;
		}
	}
}
