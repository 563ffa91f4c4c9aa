/*
 * Holds a character in one forced action until told to stop. Entering, or receiving another
 * ForceAction event, stores the event's action and plays it; each tick retries until the character
 * reports it playing. StopForceAction returns to standing, Rooted and BeKilled move to their
 * states, and every other event is ignored.
 */
using System;

using Unique;

namespace Client.Character
{
    public class ForceActionState : FSMState
    {
        /// <summary>
        /// True once IsPlayingAction confirms the stored action; reset whenever a new action
        /// arrives.
        /// </summary>
        private bool _forceActionPlayed = false;
        private string _forceAction;

        private ForceActionState(Character content) : base(content, FSMStateType.ForceAction) { }

        internal static FSMState Create(Character content)
        {
            return new ForceActionState(content);
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State lastState)
        {
            _SetForceActionEvent(e);
        }

        protected override void _OnExit(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State nextState)
        {
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoEvent(global::Unique.FSM.Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                // A new ForceAction while already in this state switches actions without leaving
                // the state.
                case FSMEventType.ForceAction: _SetForceActionEvent(e);
                    break;
                case FSMEventType.StopForceAction: return FSM.Create(this.Content, FSMStateType.Stand);
                case FSMEventType.Rooted: return new RootedState(this.Content);
                case FSMEventType.BeKilled: return FSM.Create(this.Content, FSMStateType.Dead);
            }
            return this;
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoTick(float deltaTime)
        {
            if (!_forceActionPlayed)
            {
                _PlayForceAction();
            }
            return this;
        }

        private void _SetForceActionEvent(global::Unique.FSM.Event e)
        {
            // Events that are not a ForceActionEvent leave the stored action and the played flag
            // unchanged.
            ForceActionEvent poseEvent = e as ForceActionEvent;
            if (poseEvent != null)
            {
                _forceActionPlayed = false;
                _forceAction = poseEvent.Action;
                _PlayForceAction();
            }
        }

        private void _PlayForceAction()
        {
            // If the requested action fails to play, the stored action is replaced by the
            // fallback, so later retries use the fallback too.
            if (!Content.PlayNormalAction(_forceAction, 0.2f))
            {
                _forceAction = "ChuFang001"; // Use the normal action.
                Content.PlayNormalAction(_forceAction, 0.2f);
            }

            _forceActionPlayed = Content.IsPlayingAction(_forceAction, false);
        }
    }
}
