namespace Client.Character
{
    /// <summary>
    /// Base state that carries its type, so the cache can match states by type.
    /// </summary>
    public abstract class FSMState : Unique.FSM.FiniteStateMachine<Character>.State
    {
        private FSMStateType _stateType;

        protected FSMState(Character content, FSMStateType type)
            : base(content)
        {
            _stateType = type;
        }

        public FSMStateType StateType
        {
            get { return _stateType; }
        }

        /// <summary>
        /// Starts the state's timer again with a new length.
        /// </summary>
        protected void RedefineTimer(float total)
        {
            Timer.Redefine(total);
        }

        /// <summary>
        /// True once the state's timer has reached its length.
        /// </summary>
        protected bool IsTimeOut()
        {
            return Timer.IsExceed();
        }
    }
}
