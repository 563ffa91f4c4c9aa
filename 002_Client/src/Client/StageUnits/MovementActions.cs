/*
 * Two rotation actions for a battle unit's character. RotateToCharacterDuration turns toward a
 * chosen target at a fixed angular speed for a fixed time, tracking the target's current position
 * on each tick. RotateToPosition works out one level facing toward a point when it starts, then
 * hands the turn to a RotateHelper that _Tick advances until it reports completion.
 */
using Client.Character;
using Client.Stages;
using Metadata;
using UnityEngine;

namespace Client.StageUnits
{
    public class RotateToCharacterDuration : Unique.ActionBase<RotateToCharacterDurationDescriptor>
    {
        float _ticktime;
        float _time;
        float _speed;
        Client.Character.Character _actor;
        Unique.ITransformObject _targetObject;
        public RotateToCharacterDuration()
        {
        }

        protected override void _OnStart()
        {
            BattleStageUnit bsu = _owner as BattleStageUnit;
            _actor = bsu.ClientCharacter;

            ObjectData od = null;

            // The target comes either from the shared context, filtered by the descriptor's
            // strategy, or from a fixed object named in the descriptor. A missing object or
            // transform interrupts the action.
            if (_descriptor.useContext)
            {
                od = AIHelper.SelectTarget(_context, (Unique.AIEngine.TargetFilterStrategy)_descriptor.targetFilterStrategy);
            }
            else
            {
                od = _descriptor.target;
            }

            if ( od == null)
            {
                _Interrupt();
                return;
            }
            _targetObject = AIHelper.GetTransformObject(_context.subFSM, od);
            if ( _targetObject == null)
            {
                _Interrupt();
                return;
            }


            _ticktime = 0f;
            _time = _descriptor.time.GetValue();
            _speed = _descriptor.speed.GetValue();


        }

        protected override void _Tick(float deltaTime)
        {
            // Elapsed time is checked before turning, so the action completes on the first tick
            // after the duration has been used up.
            if ( _ticktime >= _time)
            {
                _Complete();
                return;
            }
            Vector3 selfpos = _actor.GetPosition( Space.World);
            Vector3 targetpos = _targetObject.GetPosition( Space.World);
            Vector3 motionVec = targetpos - selfpos;
            motionVec.y = 0f;
            motionVec.Normalize();
            Vector3 forward = _actor.GetForward();
            if ( _descriptor.yAxisOnly)
            {
                // motionVec.y is already zero here, so this flattens the current forward onto the
                // horizontal plane before the angle is measured.
                forward.y = motionVec.y;
            }
            // Speed is in degrees per second. At 180 and a 0.02 s tick the step is 3.6 degrees, so
            // a still target 30 degrees away takes eight partial steps, and the ninth tick snaps
            // straight to it.
            float _degree = _speed * deltaTime;
            float angle = Vector3.Angle( motionVec, forward);
            if (_degree >= angle)
            {
                _actor.SetRotationH( motionVec);
            }
            else
            {
                Vector3 axis = Vector3.Cross( forward, motionVec);
                Quaternion rot = Quaternion.AngleAxis( _degree, axis);
                Quaternion self = _actor.GetRotation(Space.World);
                _actor.SetRotation(self * rot, Space.World);
            }
            _ticktime += deltaTime;
        }

        protected override void _PrepareRecycle()
        {
            _ticktime = 0f;
            _time = 0f;
            _speed = 0f;
            _actor = null;
            _targetObject = null;
        }
    }
    public class RotateToPosition : Unique.ActionBase<RotateToPositionDescriptor>
    {
        private RotateHelper _rotateHelper;

        public RotateToPosition()
        {
        }

        protected override void _OnStart()
        {
            BattleStageUnit t = _owner as BattleStageUnit;
            Client.Character.Character c = t.ClientCharacter;

            Vector3 position = c.GetPosition(Space.World);
            Vector3 target = _descriptor.position;
            if (_descriptor.selfSpace)
            {
                // With selfSpace the descriptor position is an offset in the character's own
                // frame. A character facing world +X turns an offset of (0,0,1) into a point one
                // unit along +X from itself.
                target = c.GetRotation(Space.World) * target + position;
            }

            Vector3 dir = target - position;
            // Zeroing the height keeps the final facing level, whatever the height of the point.
            dir.y = 0;
            Quaternion rotation = Quaternion.LookRotation(dir, Vector3.up);
            float time = _descriptor.time.GetValue();

            _rotateHelper = RotateHelper.Create(c, rotation, time);
        }

        protected override void _Tick(float deltaTime)
        {
            if ( _rotateHelper.Update(deltaTime))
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
