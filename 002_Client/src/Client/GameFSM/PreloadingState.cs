/*
 * Runs the preload step of the game state machine. On entry it initialises the download utility
 * and creates a preloader. While Unity's cache reports ready, each tick advances that preloader,
 * and once it reports Done the state hands over to UpdateAppState.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique.FSM;
using Event = Unique.FSM.Event;

namespace Client.GameFSM
{
    public class PreloadingState : FSMState
    {
        /// <summary>
        /// A new preloader is created on each entry and disposed on exit, so it is null only before
        /// the first entry.
        /// </summary>
        private Downloader _downloader;

        public PreloadingState(Game content)
            : base(content, FSMStateType.Preloading)
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            DownloadUtility.Init();
            _downloader = new DownloaderPreloader();
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            if (_downloader != null)
            {
                _downloader.Dispose();
            }
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Until Caching.ready is true, nothing is ticked and the state stays put.
            if (Caching.ready)
            {
                if (_downloader != null && _downloader.Phases != DownloadPhase.Done)
                {
                    _downloader.Tick(deltaTime);
                }
                else
                {
                    return new UpdateAppState(Content);
                }
            }

            return this;
        }
    }
}
