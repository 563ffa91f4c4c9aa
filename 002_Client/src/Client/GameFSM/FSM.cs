/*
 * Game state machine whose entry state is always a fresh StartState, with a helper that reports
 * the current state's type.
 */
using Unique.FSM;

namespace Client.GameFSM
{
    public class FSM : FiniteStateMachine<Game>
    {
        public FSM(Game content)
            : base(content)
        {
            EnterStateConstructor = new StateConstructor(CreateEnterState);
        }

        public State CreateEnterState()
        {
            return new StartState(Content);
        }

        public FSMStateType CurrentStateType
        {
            get
            {
                FSMState state = CurrentState as FSMState;
                if (state != null)
                {
                    return state.StateType;
                }

                // Falls back to Start when the current state is null or is not an FSMState.
                return FSMStateType.Start;
            }
        }
    }
}
