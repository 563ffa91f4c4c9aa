/*
 * Base for game states. On entry it logs the transition, triggers Android login-info reporting for
 * certain pairs of state names, and starts a timer keyed by the state type; on exit it stops that
 * timer. The type given at construction is the key both calls use and is what StateType returns.
 */
using Unique;
using Unique.FSM;

namespace Client.GameFSM
{
    public class FSMState : FiniteStateMachine<Game>.State
    {
        FSMStateType _stateType;

        public FSMState(Game content, FSMStateType type)
            : base(content)
        {
            _stateType = type;
        }

        public override void Enter(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State lastState)
        {
            base.Enter(e, lastState);

            // The full transition is logged only when both the previous state and the event exist;
            // otherwise only this state's type is printed.
            if (lastState != null && e != null)
            {
                global::Console.WriteLine(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(36148), lastState.GetType().Name, GetType().Name, (FSMEventType)e.ID);

                if (GetType().Name == JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(36190))
                {
                    string lastStateName = lastState.GetType().Name;
                    if (lastStateName == JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(36216))
                    {
                        AndroidUtil.needSubmitLoginInfo = true;
                    }
                    else if (lastStateName == JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(36250))
                    {
                        AndroidUtil.SubmitUserInfo(PlatformUserInfoType.CREATE_ROLE);
                        AndroidUtil.needSubmitLoginInfo = true;
                    }
                }
            }
            else
            {
                global::Console.WriteLine(_stateType);
            }


            // Runs after base.Enter and the logging. Exit ends the same key before base.Exit, so
            // each Enter and Exit pair brackets one timing.
            TestinStateTimeCounter.Start(_stateType.ToString());
        }

        public override void Exit(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State nextState)
        {
            TestinStateTimeCounter.End(_stateType.ToString());
            base.Exit(e, nextState);
        }

        public FSMStateType StateType
        {
            get { return _stateType; }
        }
    }
}
