/*
 * Runs the app-version check step of the game state machine. Entering creates a DownloaderApp, and
 * each tick advances it once Unity's Caching is ready. When it reports Done, the state moves to
 * UpdateDllState if no app update is needed, or to QuitState if one is. Leaving disposes the
 * downloader.
 */
using Unique.FSM;

namespace Client.GameFSM
{
    /// <summary>
    /// Update app version.
    /// </summary>
    public class UpdateAppState : FSMState
    {
        private DownloaderApp _appDownloader;

        public UpdateAppState(Game content) : base(content, FSMStateType.UpdateApp)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            _appDownloader = new DownloaderApp();
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            // Clearing the field after Dispose keeps a second exit from disposing it twice.
            if (null != _appDownloader)
            {
                _appDownloader.Dispose();
                _appDownloader = null;
            }                        
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Nothing advances until Unity's Caching system is ready, so the downloader is not
            // ticked before then.
            if(UnityEngine.Caching.ready == false) { return this; }
            
            if (null != _appDownloader)
            {
                if (_appDownloader.Done == false)
                {
                    _appDownloader.Tick(deltaTime);
                    return this;
                }
                else
                {
                    if (_appDownloader.NeedUpdateApp == false)
                    {
                        return new UpdateDllState(Content);
                    }
                    else
                    {
                        // 需要更新app，所以此处直接退出
                        return new QuitState(Content);
                    }
                }
            }
            else
            {
                // With no downloader there is nothing to wait for, so the flow goes straight on to
                // the DLL step.
                return new UpdateDllState(Content);
            }
        }

    }
}
