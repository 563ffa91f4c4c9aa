/*
 * Drives a character through fishing sub-states. Entering hides the weapon, plays the start
 * action, faces the direction from a FishingBeginEvent, and sizes four timers to the start, stand,
 * end and bomb action lengths. Ticks turn toward that direction and advance the current
 * sub-state's timer. Start moves to HookDown when done, while HookUp and CastBomb return to Stand.
 * HookDown has no timer step and waits for FishingOver, which leads to HookUp, or FishingBomb,
 * which leads to CastBomb. Exiting shows the weapon.
 */
using UnityEngine;
using Unique;
using Unique.FSM;
using Event = Unique.FSM.Event;
using State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class FishingState : FSMState
    {
        /// <summary>
        /// Set to None before every transition out, so FishingSubStatus reads None afterwards.
        /// </summary>
        private FishingSubState _fishingSubStatus;
        private Vector3 _direction;

        public Counter _fishingStartActionTimer;
        public Counter _fishingStandActionTimer;
        public Counter _fishingEndActionTimer;
        public Counter _castBombActionTimer;

        public FishingState(Character content)
            : base(content, FSMStateType.Fishing)
        {
            // _OnEnter replaces each length with the length of its action.
            _fishingStartActionTimer = new Counter(1.2f);
            _fishingStandActionTimer = new Counter(1.2f);
            _fishingEndActionTimer = new Counter(1.2f);
            _castBombActionTimer = new Counter(1.2f);
        }

        protected override void _OnReset()
        {

        }

        protected override void _OnEnter(Event e, State lastState)
        {
            Content.WeaponVisible = false;
            _PlayFishingStartAction();
            // Changes the direction only when the entering event is a FishingBeginEvent; otherwise
            // the previous direction stays.
            _SetDirection(e);

            float fishingStartActionTime = Content.GetActionLength(Content.GetCharacterData().FishingStartAction, false);
            _fishingStartActionTimer.Redefine(fishingStartActionTime);

            float fishingStandActionTime = Content.GetActionLength(Content.GetCharacterData().FishingStandAction, false);
            _fishingStandActionTimer.Redefine(fishingStandActionTime);

            float fishingEndActionTime = Content.GetActionLength(Content.GetCharacterData().FishingEndAction, false);
            _fishingEndActionTimer.Redefine(fishingEndActionTime);

            float castBombActionTime = Content.GetActionLength(Content.GetCharacterData().CastBombAction, false);
            _castBombActionTimer.Redefine(castBombActionTime);
        }

        protected override void _OnExit(Event e, State nextState)
        {
            Content.WeaponVisible = true;
        }

        protected override State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                // Forced actions, rooting, rebirth and death leave from any sub-state.
                case FSMEventType.ForceAction:
                    _SetFishingSubState(FishingSubState.None);
                    return FSM.Create(Content, FSMStateType.ForceAction);

                case FSMEventType.Rooted:
                    _SetFishingSubState(FishingSubState.None);
                    return new RootedState(Content);

                case FSMEventType.Born:
                    _SetFishingSubState(FishingSubState.None);
                    return FSM.Create(Content, FSMStateType.Born);

                case FSMEventType.BeKilled:
                    _SetFishingSubState(FishingSubState.None);
                    return FSM.Create(Content, FSMStateType.Dead);

                // Attacks, skills and fishing commands are honoured only outside HookUp and
                // CastBomb, so those actions play through.
                case FSMEventType.Attack:
                    if (_canAnswerActiveEvent)
                    {
                        _SetFishingSubState(FishingSubState.None);
                        return FSM.Create(Content, FSMStateType.Attack);
                    }
                    break;

                case FSMEventType.ChargeSkill:
                    if (_canAnswerActiveEvent)
                    {
                        _SetFishingSubState(FishingSubState.None);
                        return FSM.Create(Content, FSMStateType.ChargeSkill);
                    }
                    break;

                case FSMEventType.CastSkill:
                    if (_canAnswerActiveEvent)
                    {
                        _SetFishingSubState(FishingSubState.None);
                        return FSM.Create(Content, FSMStateType.CastSkill);
                    }
                    break;

                // Also accepted during Start, which cuts the start action short and goes straight
                // to HookUp.
                case FSMEventType.FishingOver:
                    if (_canAnswerActiveEvent)
                    {
                        _PlayFishingEndAction();
                    }
                    break;

                case FSMEventType.FishingBomb:
                    if (_canAnswerActiveEvent)
                    {
                        _PlayFishingBombAction();
                    }
                    break;
            }
            return this;
        }

        protected override State _DoTick(float deltaTime)
        {
            _DoRotateToH(deltaTime);
            switch (_fishingSubStatus)
            {
                case FishingSubState.Start:
                    if (_fishingStartActionTimer.IsNotExceed())
                    {
                        _fishingStartActionTimer.Increase(deltaTime);
                        return this;
                    }
                    // The start action is over, so the stand action begins and the state waits in
                    // HookDown.
                    _PlayFishingStandAction();
                    break;

                case FishingSubState.HookUp:
                    if (_fishingEndActionTimer.IsNotExceed())
                    {
                        _fishingEndActionTimer.Increase(deltaTime);
                        return this;
                    }
                    // The reel-in action has finished, ending the sequence.
                    _SetFishingSubState(FishingSubState.None);
                    return FSM.Create(Content, FSMStateType.Stand);

                case FishingSubState.CastBomb:
                    if (_castBombActionTimer.IsNotExceed())
                    {
                        _castBombActionTimer.Increase(deltaTime);
                        return this;
                    }
                    _SetFishingSubState(FishingSubState.None);
                    return FSM.Create(Content, FSMStateType.Stand);
            }
            return this;
        }

        private void _PlayFishingStartAction()
        {
            _SetFishingSubState(FishingSubState.Start);
            Content.PlayNormalAction(Content.GetCharacterData().FishingStartAction, 0.2f);
        }

        private void _PlayFishingStandAction()
        {
            _SetFishingSubState(FishingSubState.HookDown);
            Content.PlayNormalAction(Content.GetCharacterData().FishingStandAction, 0.2f);
        }

        private void _PlayFishingEndAction()
        {
            _SetFishingSubState(FishingSubState.HookUp);
            Content.PlayNormalAction(Content.GetCharacterData().FishingEndAction, 0.2f);
        }

        private void _PlayFishingBombAction()
        {
            _SetFishingSubState(FishingSubState.CastBomb);
            Content.PlayNormalAction(Content.GetCharacterData().CastBombAction, 0.2f);
        }

        private void _SetFishingSubState(FishingSubState substate)
        {
            _fishingSubStatus = substate;
        }

        /// <summary>
        /// Flattens and normalizes the direction: (3, 2, 4) becomes (3, 0, 4), then (0.6, 0, 0.8).
        /// A straight-down direction flattens to zero, and Unity's Normalize leaves it at zero.
        /// </summary>
        private void _SetDirection(Event e)
        {
            FishingBeginEvent beginEvent = e as FishingBeginEvent;
            if (beginEvent != null)
            {
                _direction = beginEvent.Direction;
                _direction.y = 0;
                _direction.Normalize();
            }
        }

        private void _DoRotateToH(float deltaTime)
        {
            // Runs every tick with a fixed 0.05 rotation delay.
            Content.RotateToH(_direction, 0.05f);
        }

        public FishingSubState FishingSubStatus
        {
            get
            {
                return _fishingSubStatus;
            }
        }

        /// <summary>
        /// False during HookUp and CastBomb; true in None, Start and HookDown.
        /// </summary>
        private bool _canAnswerActiveEvent
        {
            get
            {
                if (_fishingSubStatus == FishingSubState.CastBomb || _fishingSubStatus == FishingSubState.HookUp)
                {
                    return false;
                }
                return true;
            }
        }

    }
}
