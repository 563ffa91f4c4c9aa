/*
 * Chases a target chosen from the AI context or given by the descriptor until close enough, then
 * turns along its move direction and completes. _OnStart resolves the target and one stop distance
 * from the stop condition. Each tick re-reads the target's position, adds any relative offset, and
 * drives a MoveHelper. A skill created only to measure its range is destroyed again on completion
 * or interruption.
 */
using Unique;
using Unique.AIEngine;
using Unique.Skill;
using UnityEngine;
using Client.Character;
using Client.Stages;
using Metadata;

namespace Client.StageUnits
{
	public class MoveToCharacter : ActionBase<MoveToCharacterDescriptor>
	{
		private BattleStageUnit _battleStageUnit;
		private ObjectData _target;
		private float _stopDistance;
		private Vector3 _offsetPosition;
		private Quaternion _offsetRotation;
		private MoveHelper _moveHelper;
		/// <summary>
		/// Id of a skill created only to read its radius, or -1 when none was created.
		/// </summary>
		private int _temporarySkillID;
		
		public MoveToCharacter()
		{
			_offsetPosition = Vector3.zero;
			_offsetRotation = Quaternion.identity;
			_temporarySkillID = -1;
		}
		
		protected override void _OnStart()
		{
			_battleStageUnit = _owner as BattleStageUnit;
			var actor = _battleStageUnit.ClientCharacter;
			// Interrupting here happens before any MoveHelper exists, so _StopMove later finds
			// null and does nothing.
			if (actor.IsRooted() || actor.IsForceAction())
			{
				_Interrupt();
				return;
			}
			_target = null;
			_moveHelper = MoveHelper.Create(actor);
			
			if (_descriptor.useContext)
			{
				_target = AIHelper.SelectTarget (_context, (TargetFilterStrategy)_descriptor.targetFilterStrategy);
			}
			else
			{
				_target = _descriptor.target;
			}
			if (_target == null)
			{
				_Interrupt();
				return;
			}

			switch (_descriptor.stopCondition)
			{
			case StopCondition.SpecialDistance:
				_stopDistance = _descriptor.stopDistance;
				break;
			case StopCondition.IntoSkillRange:
				var skillID = _context.selectedSkillID;
				var skill = actor.GetSkill (skillID);
				// A skill the actor lacks is created just to read its radius and remembered for
				// removal.
				if (skill == null)
				{
					actor.CreateSkill(skillID);
					_temporarySkillID = skillID;
					skill = actor.GetSkill (skillID);
				}
				// Fallbacks keep the distance positive: 3 when no skill is available, 0.5 when the
				// product below is zero or negative.
				if (skill == null)
				{
					global::Console.Warning.WriteLine(LocalString_94.AiVF0Wc6T(74872), new object[] { skillID, _owner.ToString() });
					_stopDistance = 3;
				}
				else
				{
					// Here stopDistance is a multiplier: AreaRadius 4 with stopDistance 0.8 gives
					// 3.2, before _Tick adds the body radii.
					_stopDistance = skill.AreaRadius * _descriptor.stopDistance;
					if (_stopDistance <= 0)
					{
						global::Console.Error.WriteLine(LocalString_94.AiVF0Wc6T(75002), new object[] { skill.AreaRadius , skillID });
						_stopDistance = 0.5f;
					}
				}
				break;
			// The offset is applied in the target's frame each tick, and the distance is used
			// without adding body radii.
			case StopCondition.RelativePosition:
				_stopDistance = _descriptor.stopDistance;
				_offsetPosition = _descriptor.relativePosition;
				_offsetRotation = Quaternion.Euler(_descriptor.relativeRotation);
				break;
			}
		}
		
		protected override void _Tick(float deltaTime)
		{
			var targetPosition =  Vector3.zero;
			var targetRotation = Quaternion.identity;
			var targetRadius = 0.5f;
			var targetSkillParticipant = AIHelper.GetSkillReceiver(_context.subFSM, _target);
			ITransformObject transformObject = null;
			// Skill participants supply their own radius, while plain transform objects count as
			// 0.5. A target that is neither interrupts the action.
			if (targetSkillParticipant != null)
			{
				targetPosition = targetSkillParticipant.GetSkillParticipantPosition ();
				targetRotation = targetSkillParticipant.GetSkillParticipantRotation ();
				targetRadius = targetSkillParticipant.GetSkillParticipantRadius ();
			}
			else if ((transformObject = AIHelper.GetTransformObject(_context.subFSM, _target)) != null)
			{
				targetPosition = transformObject.GetPosition ();
				targetRotation = transformObject.GetRotation ();
				targetRadius = 0.5f;
			}
			else
			{
				_Interrupt();
				return;
			}
			
			AIHelper.UpdateAggressiveIntention(_context.subFSM, _battleStageUnit, _target);
			// The offset is turned by the offset rotation and then by the target's rotation, so it
			// follows the target's facing. A zero offset leaves the target's own position.
			targetPosition = targetPosition + targetRotation * _offsetRotation * _offsetPosition;
			
			var stopDistance = _stopDistance;
			
			if (_descriptor.stopCondition != StopCondition.RelativePosition)
			{
				// Distances run between centres, so both radii are added: 3.2 plus 0.5 and 0.5
				// gives 4.2.
				stopDistance = stopDistance + ( _moveHelper.Actor.GetSkillParticipantRadius() + targetRadius);
			}
			
			if (_moveHelper.Update(deltaTime, targetPosition, stopDistance))
			{
				_moveHelper.Actor.RotateToH (_moveHelper.MoveDirection, 0.2f);
				_Complete();
			}
		}
		
		protected override void _OnCompleted ()
		{
			_ClearTemporarySkill ();
			_StopMove ();
		}
		
		protected override void _OnInterrupt ()
		{
			_ClearTemporarySkill ();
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
		
		void _ClearTemporarySkill ()
		{
			// The actor is read again from _owner, not from the stored field.
			_battleStageUnit = _owner as BattleStageUnit;
			var actor = _battleStageUnit.ClientCharacter;
			if (_temporarySkillID != -1)
			{
				actor.GetSkillProcessor().DestroySkill (_temporarySkillID);
				_temporarySkillID = -1;
			}
		}
		
		protected override void _PrepareRecycle()
		{
			_battleStageUnit = null;
			_target = null;
			_stopDistance = 0;
			_offsetPosition = Vector3.zero;
			_offsetRotation = Quaternion.identity;
			_StopMove ();
			_temporarySkillID = -1;
		}
	}
}
