/*
 * Plays a character's death. _OnReset sizes both the action timer and the state timer, and
 * _OnEnter turns off collisions and x-ray, resets skill processing and plays the death action.
 * Ticks hide the model when the action timer finishes, if the character hides on death. They move
 * to Disapper once the state timer is out and the character should disappear. Only a Revive event
 * leaves early.
 */
using System;
using Unique;
using Unique.FSM;
using State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class DeadState : FSMState
    {
        private Counter _actionTimer;

        private DeadState(Character content)
            : base(content, FSMStateType.Dead)
        {
            _actionTimer = new Counter(1.0f);
        }

        internal static FSMState Create(Character content)
        {
            return new DeadState(content);
        }

        protected override void _OnReset()
        {
            float actionTime = Content.GetActionLength(Content.GetCharacterData().DeadAction, true);
            // Uses the longer of the two times; a DeadTime of 3 with a 1.5 s action gives 3 s for
            // both timers.
            float deathTime = Math.Max(Content.DeadTime, actionTime);
            _actionTimer.Redefine(deathTime);

            RedefineTimer(deathTime);
        }

        protected override void _OnEnter(Event e, State lastState)
        {
            _actionTimer.Reset();
            Content.HitWithOthers = false;
            Content.ModelXRay = UnityEngine.Color.clear;

            Content.ResetSkillProcessor(false);
            Content.PlayCommonAction(Content.GetCharacterData().DeadAction, 0.2f);
        }

        protected override void _OnExit(Event e, State nextState)
        {
            Content.HitWithOthers = true;
            // Assigning Camp to itself still runs its setter.
            Content.Camp = Content.Camp;
        }

        protected override State _DoEvent(Event e)
        {
            FSMEventType myEvent = (FSMEventType)e.ID;
            switch (myEvent)
            {
                case FSMEventType.Revive:
                    return new ReviveState(Content);
            }

            return this;
        }

        protected override State _DoTick(float deltaTime)
        {
            if (_actionTimer.IsNotExceed())
            {
                // The model is hidden only on a tick where Increase returns true.
                if (_actionTimer.Increase(deltaTime))
                {
                    if (Content.HideModelOnDead())
                    {
                        Content.ModelVisible = false;
                        Content.UnloadCampIndicatorModel();
                    }
                }
            }

            if (IsTimeOut() && Content.ShouldDisappear())
            {
                return FSM.Create(Content, FSMStateType.Disapper);
            }

            return this;
        }
    }
}
