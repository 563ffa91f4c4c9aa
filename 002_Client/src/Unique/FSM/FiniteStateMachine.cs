namespace Unique.FSM
{
    /// <summary>
    /// 有限状态机：当前状态处理事件和Tick，返回下一个状态（返回自身表示不变，返回null表示状态机结束）。
    /// 切换顺序：旧状态Exit，新状态Enter，然后_OnStateChanged。
    /// </summary>
    public class FiniteStateMachine<T>
    {
        public delegate State StateConstructor();

        /// <summary>
        /// A state of this machine; Content is the object the machine drives.
        /// </summary>
        public class State
        {
            public State(T content)
            {
                _content = content;
            }

            public T Content
            {
                get { return _content; }
            }

            /// <summary>
            /// Moves a recycled state to another owner.
            /// </summary>
            public void SetContent(T content)
            {
                _content = content;
            }

            /// <summary>
            /// Time spent in this state; the machine advances it before each _DoTick.
            /// </summary>
            public Counter Timer
            {
                get { return _timer; }
            }

            public void ResetTimer()
            {
                _timer.Reset();
            }

            public virtual void Enter(Event e, State lastState)
            {
                _OnReset();
                _OnEnter(e, lastState);
            }

            public virtual void Exit(Event e, State nextState)
            {
                _OnExit(e, nextState);
            }

            /// <summary>
            /// Re-entry into the same state without Exit/Enter.
            /// </summary>
            public void InsideSelfTransition()
            {
                _OnInsideSelfTransition();
            }

            internal State DoEvent(Event e)
            {
                return _DoEvent(e);
            }

            internal State DoTick(float deltaTime)
            {
                _timer.Increase(deltaTime);
                return _DoTick(deltaTime);
            }

            protected virtual void _OnReset()
            {
            }

            protected virtual void _OnEnter(Event e, State lastState)
            {
            }

            protected virtual void _OnExit(Event e, State nextState)
            {
            }

            protected virtual void _OnInsideSelfTransition()
            {
            }

            /// <summary>
            /// Returns the next state: this to stay, null to end the machine.
            /// </summary>
            protected virtual State _DoEvent(Event e)
            {
                return this;
            }

            protected virtual State _DoTick(float deltaTime)
            {
                return this;
            }

            private T _content;
            private readonly Counter _timer = new Counter(float.PositiveInfinity);
        }

        public FiniteStateMachine(T content)
        {
            _content = content;
        }

        public T Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Builds the state the machine starts in on Reset.
        /// </summary>
        public StateConstructor EnterStateConstructor { get; set; }

        public State CurrentState
        {
            get { return _currentState; }
        }

        /// <summary>
        /// True once a state returned null or Stop was called, until the next Reset.
        /// </summary>
        public bool Finited
        {
            get { return _finited; }
        }

        /// <summary>
        /// Leaves the current state, if any, and enters a fresh enter state.
        /// </summary>
        public void Reset()
        {
            var enterState = null != EnterStateConstructor ? EnterStateConstructor() : null;
            _finited = false;
            _ChangeState(null, enterState);
        }

        /// <summary>
        /// Advances the current state; returns false when the machine is not running.
        /// </summary>
        public virtual bool Tick(float deltaTime)
        {
            if (null == _currentState && !_finited)
            {
                Reset();
            }

            if (null == _currentState)
            {
                return false;
            }

            var nextState = _currentState.DoTick(deltaTime);
            _ChangeState(null, nextState);
            return !_finited;
        }

        /// <summary>
        /// Hands e to the current state; returns true when the state changed.
        /// </summary>
        public virtual bool Input(Event e)
        {
            if (null == _currentState || null == e)
            {
                return false;
            }

            var nextState = _currentState.DoEvent(e);
            return _ChangeState(e, nextState);
        }

        /// <summary>
        /// Leaves the current state and ends the machine.
        /// </summary>
        public virtual void Stop()
        {
            _ChangeState(null, null);
        }

        protected virtual void _OnStateChanged(State currentState, State lastState)
        {
        }

        private bool _ChangeState(Event e, State nextState)
        {
            var lastState = _currentState;
            if (nextState == lastState && null != nextState)
            {
                return false;
            }

            _currentState = nextState;
            if (null != lastState)
            {
                lastState.Exit(e, nextState);
            }

            if (null != nextState)
            {
                nextState.Enter(e, lastState);
            }
            else
            {
                _finited = true;
            }

            _OnStateChanged(nextState, lastState);
            return true;
        }

        private readonly T _content;
        private State _currentState;
        private bool _finited;
    }
}
