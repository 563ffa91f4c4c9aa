/*
 * Moves a character each tick while it is in the move state. Move events set a flattened unit
 * direction and start the move action. Each tick either walks a bounded manual move or steps along
 * that direction at MoveSpeed, turning toward it. Other events hand over to the stand, attack,
 * skill, death, rooted, forced action or fishing states.
 */
using System;

using UnityEngine;


namespace Client.Character
{
    public class MoveState : FSMState
    {
        /// <summary>
        /// Horizontal direction of unit length after _SetMoveEvent, or zero if no MoveEvent has set
        /// it yet.
        /// </summary>
        private Vector3 _direction;

        private MoveState(Character content) : base(content, FSMStateType.Move) { }

        internal static FSMState Create(Character content)
        {
            return new MoveState(content);
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State lastState)
        {
            _SetMoveEvent(e);
        }

        protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State nextState)
        {
        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoEvent(Unique.FSM.Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.Move:
                    _SetMoveEvent(e);
                    break;
                case FSMEventType.StopMove:
                    return FSM.Create(Content, FSMStateType.Stand);
                case FSMEventType.ForceAction:
                    return FSM.Create(Content, FSMStateType.ForceAction);
                case FSMEventType.Rooted:
                    return new RootedState(Content);
                case FSMEventType.Attack:
                    return FSM.Create(Content, FSMStateType.Attack);
                case FSMEventType.ChargeSkill:
                    return FSM.Create(Content, FSMStateType.ChargeSkill);
                case FSMEventType.CastSkill:
                    return FSM.Create(Content, FSMStateType.CastSkill);
                case FSMEventType.BeKilled:
                    return FSM.Create(Content, FSMStateType.Dead);
                case FSMEventType.FishingBegin:
                    return new FishingState(Content);
            }

            return this;
        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoTick(float deltaTime)
        {
            // Outside big-memory mode, the host player in the main city checks for monument
            // players on every move tick.
            if (!Unique.os.isBigMemoryMode)
            {
                if (Content.IsHostPlayer() && 
                    Game.Instance.InGameSubStateType == Client.GameFSM.InGameSubStateType.MainCity)
                {
                    InGameFSM.MainCityStateUtility.CheckCreateMonumentPlayers(Content as HostPlayer);
                }
            }

            _DoLineMotion(deltaTime);
            return this;
        }

        private void _DoLineMotion(float deltaTime)
        {
            if (Content.IsManuallyMoving())
            {
                // Manual moves stop once the remaining distance reaches zero: no step is taken and
                // the character is not turned.
                if (Content.MaxManuallyMoveDistance > 0)
                {
                    // The step is clamped to what remains: with MoveSpeed 5 and deltaTime 0.1 the
                    // step is 0.5, but with 0.3 left it becomes 0.3 and the remaining distance
                    // drops to 0.
                    float stepLength = Content.MoveSpeed * deltaTime;
                    stepLength = Mathf.Min(stepLength, Content.MaxManuallyMoveDistance);
                    Content.MaxManuallyMoveDistance -= stepLength;
                    Vector3 motion = Content.GetManuallyMoveDirection() * stepLength;
                    Content.PhysicsMove(motion);
                    Content.RotateToH(Content.GetManuallyMoveDirection(), 0.05f);
                }
            }
            else
            {
                // Uses the direction from the last MoveEvent; a zero direction moves nothing.
                Vector3 motion = _direction * Content.MoveSpeed * deltaTime;
                Content.PhysicsMove(motion);
                Content.RotateToH(_direction, 0.05f);
            }
        }

        private void _SetMoveEvent(Unique.FSM.Event e)
        {
            MoveEvent moveEvent = e as MoveEvent;
            if (moveEvent != null)
            {
                _direction = moveEvent.Direction;
                // Dropping y before normalizing keeps the speed on the ground plane: (3, 4, 0)
                // becomes (1, 0, 0), and a purely vertical direction becomes zero.
                _direction.y = 0.0f;
                _direction.Normalize();
            }
            
            // Starting the move action only when it is not already playing keeps repeated Move
            // events from restarting the animation.
            if (!Content.IsPlayingAction(Content.GetCharacterData().MoveAction, true))
            {
                Content.PlayMoveAction(Content.GetCharacterData().MoveAction, 0.2f);
            }
        }
    }
}
