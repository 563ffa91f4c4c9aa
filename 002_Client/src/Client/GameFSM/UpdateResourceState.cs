/*
 * Runs the normal resource update. Entering creates an AutoResourceUpdater and starts it with
 * NormalUpdate. Each tick holds the state until the updater's Status reaches UpdateDone, then
 * moves to LoadingState, and leaving disposes the updater.
 */
using Client.UI.Controller;
using Unique;
using Unique.FSM;
using UnityEngine;
using Event = Unique.FSM.Event;

namespace Client.GameFSM
{
    /// <summary>
    /// Update resources.
    /// </summary>
    public class UpdateResourceState : FSMState
    {
        private AutoResourceUpdater _updater;

        public UpdateResourceState(Game content) : base(content, FSMStateType.UpdateResource)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            _updater = new AutoResourceUpdater();
            _updater.StartUpdate(AutoUpdater.UpdateType.NormalUpdate);
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            if (null != _updater)
            {
                _updater.Dispose();
                _updater = null;
            }
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // _updater is created only in _OnEnter and cleared in _OnExit, so ticks rely on entry
            // having run first.
            if (_updater.Status == AutoUpdater.State.UpdateDone)
            {
                return new LoadingState(Content);
            }

            return this;
        }
    }
}
