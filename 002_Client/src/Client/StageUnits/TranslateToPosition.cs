/*
 * Pushes the owner's character toward a fixed point with raw move events until it arrives, then
 * snaps it exactly onto the point. The point is given in world space or relative to the actor's
 * start pose. Each tick checks for a stall first and then for arrival. It records the position for
 * the next tick's checks and sends a move in the remaining direction.
 */
using Unique;
using Metadata;
using UnityEngine;
using Client.Character;

namespace Client.StageUnits
{
	public class TranslateToPosition : ActionBase<TranslateToPositionDescriptor>
	{
		private BattleStageUnit _battleStageUnit;
		private Character.Character _actor;
		private Vector3 _targetPosition;
		private Vector3 _lastPosition;
		/// <summary>
		/// Seconds spent without noticeable movement, reset whenever the actor moves.
		/// </summary>
		private float _blocking;
		
		public TranslateToPosition()
		{
		}
		
		protected override void _OnStart()
		{
			_battleStageUnit = _owner as BattleStageUnit;
			_actor = _battleStageUnit.ClientCharacter;
			_targetPosition = !_descriptor.selfSpace ? _descriptor.position : _actor.GetRotation() * _descriptor.position + _actor.GetPosition();
		}
		
		protected override void _Tick(float deltaTime)
		{
			AIHelper.UpdateAggressiveIntention(_context.subFSM, _battleStageUnit, null);
			Vector3 dir = default( Vector3 );
			// A stall of more than one second interrupts the action.
			if (_CheckBlock (deltaTime))
			{
				_Interrupt();
				return;
			}
			if (_CheckArrived (ref dir))
			{
				// Arrival snaps to the exact target, since arrival is accepted within a small
				// distance.
				_actor.SetPosition(_targetPosition);
				_Complete ();
				return;
			}
			_lastPosition = _actor.GetPosition ();
			if (AIHelper.CanMove(_actor))
			{
				using(var ev = MoveEvent.Create(dir.normalized, float.PositiveInfinity))
				{
					_actor.InputFSMEvent(ev);
				}
			}
		}

		protected override void _OnCompleted()
		{
			_actor.InputFSMEvent(StopMoveEvent.Create());
		}
		
		protected override void _OnInterrupt ()
		{
			_actor.InputFSMEvent(StopMoveEvent.Create());
		}

		#region Helper
		
		bool _CheckBlock (float deltaTime)
		{
			// Moving less than 0.01 units since the last tick (squared 0.0001) counts as standing
			// still.
			if ((_lastPosition - _actor.GetPosition()).sqrMagnitude > 0.0001f)
			{
				_blocking = 0;
			}
			else
			{
				_blocking += deltaTime;
			}
			return _blocking > 1;
		}
		
		bool _CheckArrived (ref Vector3 dir)
		{
			var start = _actor.GetPosition();
			var end = _targetPosition;
			dir = end - start;
			var arrived = false;
			arrived = dir.sqrMagnitude < 0.0001f;
			// Within 0.1 units (squared 0.01), an overshoot also counts as arrival. That is when
			// the direction to the target now points against the direction from the last recorded
			// position, giving a negative dot product.
			if (!arrived && dir.sqrMagnitude < 0.01f)
			{
				var lastTarget = _targetPosition - _lastPosition;
				var dot = Vector3.Dot(dir.normalized, lastTarget.normalized);
				arrived =  dot < 0;
			}
			return arrived;
		}
		
		#endregion
		
		protected override void _PrepareRecycle()
		{
			_battleStageUnit = null;
			_actor = null;
			_targetPosition = Vector3.zero;
			_lastPosition = Vector3.zero;
			_blocking = 0;
		}
	}
}
