/*
 * Base class that drives one action node of an AI tree on an actor, with subclasses supplying the
 * start, per-frame, completion and fast-forward steps. Each Tick runs a fixed sequence: start
 * once, tick, then check completion, where completion means either the node's isDone flag or the
 * subclass's own test. _state moves from Unstart to Running to Success; Failure is only reached if
 * a subclass sets it.
 */
using Unique.StageUnits;

namespace Unique.AIEngine.Planners
{
    public abstract class ActionNodeTicker
    {
        protected State _state = State.Unstart;
        protected StageUnit _actor;
        protected ActionNode _action;
        protected TreeTicker _tree;

        public ActionNodeTicker(StageUnit actor, ActionNode node, TreeTicker treeTicker)
        {
            _actor = actor;
            _action = node;
            _tree = treeTicker;
        }

        protected abstract void _OnStarted();
        protected abstract bool _IsSelfDone();
        protected abstract void _OnCompleted();
        protected abstract void _Tick(float deltaTime);
        protected abstract void _FastForward();

        public void Tick(float deltaTime)
        {
            _TryStart();
            _Tick(deltaTime);
            _TryCompleted();
        }

        /// <summary>
        /// Marks success without calling _OnStarted or _OnCompleted.
        /// </summary>
        public virtual void OnlyCheckCompleted()
        {
            if (_action.isDone || _IsSelfDone())
            {
                _state = State.Success;
            }
        }

        public virtual void FastForward()
        {
            _FastForward();
        }

        protected void _TryStart()
        {
            if (_state == State.Unstart)
            {
                _state = State.Running;
                _OnStarted();
            }
        }

        /// <summary>
        /// _state is not consulted here, so _OnCompleted runs on every Tick in which the completion
        /// test holds.
        /// </summary>
        protected void _TryCompleted()
        {
            if (_action.isDone || _IsSelfDone())
            {
                _state = State.Success;
                _OnCompleted();
            }
        }

        public bool IsDone
        {
            get { return _state == State.Success || _state == State.Failure; }
        }

        protected enum State
        {
            Unstart,
            Success,
            Failure,
            Running
        }
    }
}
