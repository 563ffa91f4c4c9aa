/*
 * Walks the owner's character straight along its current forward direction for a sampled duration.
 * Each tick it re-sends an unbounded move while the actor can move. The character is stopped on
 * completion or interruption.
 */
using Unique;
using Metadata;
using UnityEngine;
using Client.Character;
using Client.Stages;

namespace Client.StageUnits
{
	public class Move : ActionBase<MoveDescriptor>
	{
		private Character.Character _actor;
		private float _time;
		
		public Move()
		{
		}
		
		protected override void _OnStart()
		{
			var battleStageUnit = _owner as BattleStageUnit;
			_actor = battleStageUnit.ClientCharacter;
			_time = _descriptor.time.GetValue();
		}
		
		protected override void _Tick(float deltaTime)
		{
			// Time is checked before it is reduced: with 1.0 and ticks of 0.5, two ticks send
			// moves and the third completes.
			if (_time <= 0)
			{
				_Complete();
				return;
			}
			if (AIHelper.CanMove(_actor))
			{
				using (var ev = MoveEvent.Create(_actor.GetForward(), float.PositiveInfinity))
				{
					_actor.InputFSMEvent(ev);
				}
			}
			_time -= deltaTime;
		}
		
		protected override void _OnCompleted ()
		{
			// The move events have infinite distance, so an explicit stop is needed or the
			// character keeps walking.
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
		}
	}
}
