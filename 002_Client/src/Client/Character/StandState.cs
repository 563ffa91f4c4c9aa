/*
 * Idle state that keeps the stand action playing and sends each incoming event to the matching
 * state. Entry plays the stand action, and each tick retries until the character reports it
 * playing. A DemoPlayer can ask for a replay through NeedChangeStandAction, which the tick clears
 * as it reads it.
 */
using UnityEngine;


namespace Client.Character
{
    public class StandState : FSMState
    {
        /// <summary>
        /// False until IsPlayingAction confirms the stand action; while false, each tick tries
        /// again.
        /// </summary>
        private bool _standActionPlayed = false;

        private StandState(Character content) : base(content, FSMStateType.Stand) { }

        internal static FSMState Create(Character content)
        {
            return new StandState(content);
        }

        protected override void _OnReset()
        {

        }

        protected override void _OnEnter(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State lastState)
        {
            // Cleared on every entry so a state instance reused from an earlier stand still
            // replays the action.
            _standActionPlayed = false;
            _PlayStandAction();
        }

        protected override void _OnExit(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State nextState)
        {
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoEvent(global::Unique.FSM.Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.Move: return FSM.Create(Content, FSMStateType.Move);
                case FSMEventType.ForceAction: return FSM.Create(Content, FSMStateType.ForceAction);
                case FSMEventType.Rooted: return new RootedState(this.Content);
                case FSMEventType.Attack: return FSM.Create(Content, FSMStateType.Attack);
                case FSMEventType.ChargeSkill: return FSM.Create(Content, FSMStateType.ChargeSkill);
                case FSMEventType.CastSkill: return FSM.Create(Content, FSMStateType.CastSkill);
                case FSMEventType.Born: return FSM.Create(Content, FSMStateType.Born);
                case FSMEventType.Revive: return new ReviveState(this.Content);
                case FSMEventType.BeKilled: return FSM.Create(Content, FSMStateType.Dead);
                case FSMEventType.FishingBegin: return new FishingState(Content);
                case FSMEventType.WaitForEncounter: return new WaitForEncounterState(Content);
            }
            return this;
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoTick(float deltaTime)
        {
            // The flag is cleared as it is read, so one request replays the action once.
            if ((Content is DemoPlayer) && ((DemoPlayer)Content).NeedChangeStandAction)
            {
                ((DemoPlayer)Content).NeedChangeStandAction = false;
                _standActionPlayed = false;
            }
            if (!_standActionPlayed)
            {
                _PlayStandAction();
            }
            return this;
        }

        private void _PlayStandAction()
        {
            // A LoginPlayer only starts the action when it is not already playing, and with 0
            // instead of 0.2, so repeated attempts do not restart it.
            if (Content is LoginPlayer)
            {
                _standActionPlayed = Content.IsPlayingAction(Content.GetCharacterData().StandAction, true);

                if (_standActionPlayed)
                    return;

                Content.PlayCommonAction(Content.GetCharacterData().StandAction, 0f);
            }
            else
            {
                // Other characters restart the stand action on each attempt and then check whether
                // it took.
                Content.PlayCommonAction(Content.GetCharacterData().StandAction, 0.2f);
                _standActionPlayed = Content.IsPlayingAction(Content.GetCharacterData().StandAction, true);
            }
        }
    }
}
