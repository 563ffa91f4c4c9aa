/*
 * Character state machine that recycles state objects. Every state left goes into a static list
 * shared by all characters, and Create first hands back a cached instance of the requested type,
 * rebound to the new character with its timer reset. Because instances are reused, states must
 * clear per-use fields on entry. Machines start in Stand, and CurrentStateType follows each
 * change.
 */
using Unique.FSM;
using Unique.Collections;

namespace Client.Character
{
    public class FSM : FiniteStateMachine<Character>
    {
        private static readonly ExpireList _cachedStates = new ExpireList(30.0f);

        public FSM(Character content)
            : base(content)
        {
            EnterStateConstructor = CreateEnterState;
        }

        /// <summary>
        /// Takes the first cached state of the type; returning right after RemoveAt means no
        /// shifted index is read. A type with no case below, such as Fishing, returns null when
        /// none is cached.
        /// </summary>
        internal static FSMState Create(Character content, FSMStateType type)
        {
            int n = _cachedStates.Count;
            for (int i = 0; i < n; ++i)
            {
                FSMState state = _cachedStates[i] as FSMState;
                if (state.StateType == type)
                {
                    _cachedStates.RemoveAt(i);

                    state.SetContent(content);
                    state.ResetTimer();

                    return state;
                }
            }

            switch (type)
            {
                case FSMStateType.Stand:
                    return StandState.Create(content);
                case FSMStateType.Move:
                    return MoveState.Create(content);
                case FSMStateType.Attack:
                    return AttackState.Create(content);
                case FSMStateType.CastSkill:
                    return CastSkillState.Create(content);
                case FSMStateType.ChargeSkill:
                    return ChargeSkillState.Create(content);
                case FSMStateType.Born:
                    return BornState.Create(content);
                case FSMStateType.Disapper:
                    return DisapperState.Create(content);
                case FSMStateType.Dead:
                    return DeadState.Create(content);
                case FSMStateType.ForceAction:
                    return ForceActionState.Create(content);
            }


            return null;
        }

        private static void _Recycle(FSMState state)
        {
            if (state != null)
            {
                _cachedStates.Add(state);
            }
        }

        public State CreateEnterState()
        {
            return FSM.Create(Content, FSMStateType.Stand);
        }

        /// <summary>
        /// The state being left goes into the cache. A current state that is not an FSMState is
        /// reported as Stand.
        /// </summary>
        protected override void _OnStateChanged(State currentState, State lastState)
        {
            FSMState lastFSMState = lastState as FSMState;
            _Recycle(lastFSMState);

            FSMState currentFSMState = currentState as FSMState;
            if (currentFSMState != null)
            {
                CurrentStateType = currentFSMState.StateType;
            }
            else
            {
                CurrentStateType = FSMStateType.Stand;
            }
        }

        public FSMStateType CurrentStateType { get; private set; }
    }
}
