/*
 * First state of the machine. It does nothing on entry, exit or events, and on each tick waits
 * until WebManager reports it is initialised, then moves to UnpackState.
 */
using UnityEngine;
using Unique.FSM;
using Event = Unique.FSM.Event;
using Unique.Web;
using Unique;

namespace Client.GameFSM
{
    public class StartState : FSMState
    {
        /// <summary>
        /// Flipped once by _SetBaseUrl, whose body does nothing else.
        /// </summary>
        private bool _initBaseUrl;
        public StartState(Game content)
            : base(content, FSMStateType.Start)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Polled every tick; until WebManager is initialised the machine stays in this state.
            if (WebManager.IsInited())
            {
                return new UnpackState(Content);
            }

            return this;
        }

        private void _SetBaseUrl()
        {
            if (!_initBaseUrl)
            {

                _initBaseUrl = true;
            }
        }
    }
}
