/*
 * Terminal state that asks Unity to quit on entry, then returns itself for every event and tick,
 * so the machine stays here until the application closes.
 */
using UnityEngine;
using Unique.FSM;
using Event = Unique.FSM.Event;

namespace Client.GameFSM
{
    public class QuitState : FSMState
    {
        public QuitState(Game content)
            : base(content, FSMStateType.Quit)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            // In the Unity editor Application.Quit does nothing, so the machine simply stays
            // parked in this state there.
            Application.Quit();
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
            return this;
        }
    }
}
