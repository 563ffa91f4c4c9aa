/*
 * First game state: it points the updater at its server and may start a version file download.
 * Each tick then waits for the Unity cache and the download before choosing the next state. The
 * updater is created in _OnEnter and disposed in _OnExit, and _DoTick reads it in between, so with
 * AutoUpdate on the tick depends on _OnEnter having run.
 */
using Unique;
using Unique.FSM;
using UnityEngine;

namespace Client.GameFSM
{
    public class BeginState : FSMState
    {
        private AutoUpdater _updater;

        private bool _inited = false;

        public BeginState(Game content)
            : base(content, FSMStateType.Begin)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State lastState)
        {
            // Runs before the AutoUpdate check, so the server path is set whether or not an update
            // runs.
            AutoUpdaterSettings.SetServerPath();

            if (AutoUpdaterSettings.AutoUpdate)
            {
                _updater = new AutoUpdater();
                _updater.TryDownloadVersionFile(AutoUpdater.UpdateType.NormalUpdate);
            }
        }

        protected override void _OnExit(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State nextState)
        {
            if (AutoUpdaterSettings.AutoUpdate && _updater != null)
            {
                _updater.Dispose();
                _updater = null;
            }
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(global::Unique.FSM.Event e)
        {
            return this;
        }
        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            if (Caching.ready)
            {
                // While the download is neither done nor failed, the state stays put; an error
                // still lets the flow go on to the branches below.
                if (AutoUpdaterSettings.AutoUpdate && _updater.Status != AutoUpdater.State.UpdateDone
                    && _updater.Status != AutoUpdater.State.UpdateError)
                {
                    return this;
                }

                if (AutoUpdaterSettings.AutoUpdate)
                {
                    // Example: with app and resource updates both on and a higher game version,
                    // the app update wins; with the same version, the resource update runs
                    // instead.
                    if (AutoUpdaterSettings.AutoAppUpdate && _updater.IsGameVersionIncreased)
                    {
                        return new UpdateAppState(Content);
                    }
                    else if (AutoUpdaterSettings.AutoResourceUpdate)
                    {
                        return new UpdateResourceState(Content);
                    }
                    else
                    {
                        return new LoadingState(Content);
                    }
                }
                else if (AutoUpdaterSettings.UseFileMapping)
                {
                    return new UpdateResourceState(Content);
                }
                else
                {
                    return new LoadingState(Content);
                }
            }

            return this;
        }
    }
}
