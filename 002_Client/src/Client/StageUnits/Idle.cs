using Unique;
using UnityEngine;
using Unique.Skill;
using Client.Character;

namespace Client.StageUnits
{
	/// <summary>
	/// Holds the unit in the Idle FSM state for a set time, optionally turning it toward the
	/// context target.
	/// </summary>
	public class Idle : ActionBase
	{
		private Character.Character _actor;
		private float _time;
		private float _idleTime;
		private bool _faceToTarget;
		private Metadata.ObjectData _target;
		private float _faceCooldown;
		
		public Idle()
		{
		}
		
		protected override void _OnStart()
		{
			var battleStageUnit = _owner as BattleStageUnit;
			_actor = battleStageUnit.ClientCharacter;
			var lThis = _descriptor as Metadata.IdleDescriptor;
			_idleTime = lThis.time;
			// The template idle time replaces the descriptor time rather than adding to it; the
			// random part below is added on top of either.
			if (lThis.useTemplate)
			{
				_idleTime = _actor.GetCharacterData ().IdleTime.Value;
			}
			// Adds up to randomTime extra seconds, e.g. time 2 with randomTime 1 gives an idle
			// between 2 and 3 seconds.
			if (lThis.randomTime > float.Epsilon)
			{
				_idleTime += lThis.randomTime * MathUtility.RandomSingle();
			}
			_time = 0;
			_faceToTarget = lThis.faceToTarget;
			_target = _context.targetObject;
		}
		
		protected override void _Tick(float deltaTime)
		{
			if (_time < _idleTime)
			{
				// Keeps sending StopMove every tick until the FSM stands (Stand), since other input
				// may have started a move.
				if (_actor.GetFSMState() != FSMStateType.Stand)
				{
					_actor.InputFSMEvent(StopMoveEvent.Create());
				}
				if (_actor.GetFSMState() == FSMStateType.Stand && _faceToTarget)
				{
					var actor = AIHelper.GetSkillReceiver(_context.subFSM, _target);
					if (actor != null)
					{
						// Facing is throttled to one turn request every 0.2 seconds; the cooldown
						// starts at zero, so the first turn happens on the first standing tick.
						_faceCooldown -= deltaTime;
						if (_faceCooldown < 0)
						{
							_faceCooldown = 0.2f;
							var ownerPosition = _actor.GetPosition();
							var targetPosition = actor.GetSkillParticipantPosition();
							var diff = targetPosition - ownerPosition;
							_actor.RotateToH(diff, 0.2f);
						}
					}
				}
				// Time only advances inside this branch, so completion is checked on the tick
				// after the idle time is used up.
				_time += deltaTime;
			}
			else
			{
				_Complete();
			}
		}

		protected override void _OnCompleted()
		{
			_manager.owner.eventSource.FireEvent(StageUnitEvent.Event_ActionIdleCompleted);
		}

		protected override void _PrepareRecycle()
		{
			_actor = null;
			_time = 0;
			_idleTime = 0;
			_faceToTarget = false;
			_target = null;
			_faceCooldown = 0;
		}
	}
}
