/*
 * Walks the owner's character in one random horizontal direction for a sampled duration. The
 * direction is chosen once at start and re-sent every tick as an unbounded move. The character is
 * stopped on completion or interruption.
 */
using Unique;
using Metadata;
using UnityEngine;
using Client.Character;

namespace Client.StageUnits
{
	public class RandomMove : ActionBase<RandomMoveDescriptor>
	{
		private Character.Character _actor;
		private float _time;
		private Vector3 _targetDir;
		
		public RandomMove()
		{
		}
		
		protected override void _OnStart()
		{
			var battleStageUnit = _owner as BattleStageUnit;
			_actor = battleStageUnit.ClientCharacter;
			_time = _descriptor.time.GetValue();
			// A random 0 to 360 degree turn about the actor's up axis, applied to its forward,
			// fixes the heading for the whole action.
			float angle = MathUtility.RandomSingle()*360f;
			Quaternion q = Quaternion.AngleAxis(angle, _actor.GetUp());
			_targetDir = q * _actor.GetForward();
		}
		
		protected override void _Tick(float deltaTime)
		{
			// As in Move, time is checked before being reduced, so a duration of zero or less
			// completes on the first tick.
			if (_time <= 0)
			{
				_Complete();
				return;
			}
			
			// Move input is sent only from Stand or Move, so attacks or other states are not
			// overridden.
			if (_actor.GetFSMState() == FSMStateType.Stand || _actor.GetFSMState() == FSMStateType.Move) {
				using(var ev = MoveEvent.Create(_targetDir, float.PositiveInfinity))
				{
					_actor.InputFSMEvent(ev);
				}
			}
			_time -= deltaTime;
		}
		
		protected override void _OnCompleted ()
		{
			_actor.InputFSMEvent(StopMoveEvent.Create());
		}
		
		protected override void _OnInterrupt ()
		{
			_actor.InputFSMEvent(StopMoveEvent.Create());
		}
		
		protected override void _PrepareRecycle()
		{
			_actor = null;
			_time = 0;
			_targetDir = Vector3.zero;
		}
	}
}
