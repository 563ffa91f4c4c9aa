/*
 * Plays a character's spawn animation as an FSM state, then hands over to Stand. Reset sets a
 * three-second timer, and entering makes the model fully visible and opaque. Each tick moves to
 * Stand once the timer expires; otherwise, once the model exists, it plays the born action a
 * single time and redefines the timer to that action's length. All events are ignored, so nothing
 * can cut the spawn short from here.
 */
using UnityEngine;
using Unique;
using Unique.FSM;
using Event = Unique.FSM.Event;
using FSM_State = Unique.FSM.FiniteStateMachine<Client.Character.Character>.State;

namespace Client.Character
{
    public class BornState : FSMState
    {
        /// <summary>
        /// Cleared on each entry so the born action is attempted once per entry, whether it plays,
        /// fails or is empty.
        /// </summary>
        private bool _actionPlayed;

        private BornState(Character content) :
            base(content, FSMStateType.Born)
        {

        }

        internal static FSMState Create(Character content)
        {
            return new BornState(content);
        }

        protected override void _OnReset()
        {
            RedefineTimer(3.0f);
        }

        protected override void _OnEnter(Event e, FSM_State lastState)
        {
            _actionPlayed = false;

            Content.ModelVisible = true;
            Content.ModelAlpha = 1.0f;
            Content.Camp = Content.Camp;
        }

        protected override void _OnExit(Event e, FSM_State nextState)
        {

        }

        protected override FSM_State _DoEvent(Event e)
        {
            FSMEventType eventType = (FSMEventType)(e.ID);
            switch (eventType)
            {
                case FSMEventType.ForceAction:
                    break;
            }
            return this;
        }

        protected override FSM_State _DoTick(float deltaTime)
        {
            // The timeout is checked before playing, so if the model never appears the state still
            // leaves when the timer from _OnReset runs out.
            if (IsTimeOut())
            {
                return FSM.Create(Content, FSMStateType.Stand);
            }

            _TryPlayBornAction();

            return this;
        }

        private void _TryPlayBornAction()
        {
            if (!_actionPlayed && Content.HasModel())
            {
                _actionPlayed = true;

                string actionName = Content.GetCharacterData().BornAction;

                // With an empty action name the flag stays set and the timer is left unchanged, so
                // the state waits out the existing timer.
                if (string.IsNullOrEmpty(actionName))
                    return;

                if (Content.PlayCommonAction(Content.GetCharacterData().BornAction, 0.0f))
                {
                    // On success the timer becomes the action's length; on failure it becomes
                    // zero, so the next tick's timeout check moves straight to Stand.
                    RedefineTimer(Content.GetActionLength(Content.GetCharacterData().BornAction, true));
                }
                else
                {
                    RedefineTimer(0.0f);
                }
            }
        }
    }
}
