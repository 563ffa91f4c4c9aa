/*
 * Walks a battle unit's character back to the position stored in the stage template for its unit,
 * then turns it to the stored orientation. _OnStart looks up that point and raises move speed by
 * the character's escape rate. Each _Tick sends a move toward the point while the character stands
 * or moves, until it is close enough or has passed the point. Completion and interruption both run
 * _Clear.
 */
using Client.Character;
using Metadata;
using Unique.Stages;
using UnityEngine;


namespace Client.StageUnits
{
    public class BackToBirthPoint : Unique.ActionBase<BackToBirthPointDescriptor>
    {
        Client.Character.Character _actor;
        Vector3 _birthPoint;
        Vector3 _orientation;
        /// <summary>
        /// Horizontal unit direction to the point, recorded when the character first enters the
        /// outer zone; Vector2.zero means it has not entered yet.
        /// </summary>
        Vector2 _lastDir;
        public BackToBirthPoint()
        {
            _lastDir = Vector2.zero;
        }

        protected override void _OnStart()
        {
            BattleStageUnit o = _owner as BattleStageUnit;
            _actor = o.ClientCharacter;

            Stage s = StageManager.Instance.CurrentStage;
            if ( s == null)
            {
                _Interrupt();
                return;
            }

            // The point and facing come from the stage template entry matched by the owner
            // descriptor's metadata type and unit template id.
            var m = s.template.GetStageUnitMetadata( (StageUnitMetadataType)_owner.Descriptor.stageUnitMetadataType, _owner.Descriptor.unitTemplateID);
            _birthPoint = m.position;
            _orientation = m.orientation;
            _actor.ChangeMoveSpeed(_actor.EscapeSpeedRate);

            base._OnStart();
        }
        protected override void _OnInterrupt()
        {
            _Clear();
            base._OnInterrupt();
        }

        protected override void _OnCompleted()
        {
            _Clear();
            base._OnCompleted();
        }

        protected override void _Tick(float deltaTime)
        {
            Vector3 position = _actor.GetPosition(Space.World);

            Vector3 dir = _birthPoint - position;

            // Both tests compare squared lengths. With a radius of 0.5 the squared radius is 0.25,
            // so the outer zone is a distance under about 0.71, and the action completes outright
            // under 0.5.
            float _sqrCharacterRadius = _actor.GetSkillParticipantRadius() * _actor.GetSkillParticipantRadius();
            float _sqrDis = dir.sqrMagnitude;

            //同时提高终结判定半径为2个角色半径
            if ( _sqrDis < _sqrCharacterRadius * 2f)
            {
                //当移动半径小于1个角色半径时，直接终结
                if ( dir.sqrMagnitude < _sqrCharacterRadius)
                {
                    _Complete();
                    return;
                }

                //当第一次尝试进入判定时，判断当前方向
                if ( _lastDir == Vector2.zero)
                {
                    _lastDir = new Vector2( dir.x, dir.z);
                    _lastDir.Normalize();
                }
                else
                {
                    //判断方向
                    Vector2 _nextDir = new Vector2( dir.x, dir.z);
                    _nextDir.Normalize();
                    // A positive dot product means the point still lies roughly the same way. Zero
                    // or negative means it is now 90 degrees or more from the last recorded
                    // direction, so the character has passed it and the action ends.
                    float angle = Vector2.Dot( _lastDir, _nextDir);
                    if ( angle > 0)
                    {
                        _lastDir = _nextDir;
                    }
                    else
                    {
                        _Complete();
                        return;
                    }
                }
            }

            // Moves are sent only in Stand or Move, so skills and hit reactions are never cut off;
            // MoveEvent is disposed after each input.
            if ( _actor.GetFSMState() == FSMStateType.Stand ||
                _actor.GetFSMState() == FSMStateType.Move)
            {
                dir.Normalize();
                using( MoveEvent ev = MoveEvent.Create( dir, Mathf.Infinity))
                {
                    _actor.InputFSMEvent( ev);
                }
            }
        }

        void _Clear()
        {
            // Subtracting the same escape rate that _OnStart added returns the move speed to its
            // earlier value. The stop event ends the move input sent by _Tick.
            _actor.ChangeMoveSpeed(-_actor.EscapeSpeedRate);
            _actor.SetEulerAngles( _orientation);
            _actor.InputFSMEvent( StopMoveEvent.Create());
        }

        protected override void _PrepareRecycle()
        {
            _actor = null;
            _birthPoint = Vector3.zero;
            _orientation = Vector3.zero;
            _lastDir = Vector2.zero;
        }
    }
}
