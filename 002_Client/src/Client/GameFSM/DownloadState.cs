/*
 * Optionally downloads resources before loading. When the config toggle is on, _OnEnter creates a
 * resource downloader wired to the update UI, _DoTick drives it until it is done, and _OnExit
 * hides the window and disposes it. With the toggle off, the first tick after the cache is ready
 * goes straight to LoadingState.
 */
using Unique;
using Unique.FSM;
using Unique.UIEngine;
using UnityEngine;
using Client.UI.Controller;

namespace Client.GameFSM
{
    public class DownloadState : FSMState
    {
        private Downloader _downloader;

        public DownloadState(Game content)
            : base(content, FSMStateType.Download)
        {
        }

        protected override void   _OnEnter(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State lastState)
        {
            bool isNeedDwonload =ConfigFileTools.Instance.ConfigFile.ResDownLoadToggle;;
            // Cleared first so that a disabled toggle leaves no downloader and _DoTick takes the
            // LoadingState branch.
            _downloader = null;
            if (isNeedDwonload)
            {
                _downloader = new DownloaderResource();
                if(_downloader != null)
                {
                    _downloader.IUpdateApi = UIUpdateBackUpController.Instance;
                }
                UIUpdateBackUpController.Instance.SetSliderBottomVisible(true);
            }
        }

        protected override void _OnExit(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State nextState)
        {
            if (_downloader != null)
            {
                _downloader.IUpdateApi.HideWindow();
                _downloader.Dispose();
                _downloader = null;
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
                if (_downloader != null && !_downloader.Done)
                {
                    _downloader.Tick(deltaTime);
                }
                else if (_downloader != null && _downloader.Done && _downloader.Error)
                {
                    LocalFile localFile = LocalFileTools.Instance.LocalFile;
                    UIMessageController.Instance.ShowSingleOk(localFile.MessageBoxTitle, localFile.HintResDownloadErr, localFile.MessageBoxOk, RestartGameBtnClick);
                }
                else
                {
                    return new LoadingState(Content);
                }
            }

            return this;
        }

        /// <summary>
        /// Callback for the error box's OK button; the GameObject argument is ignored.
        /// </summary>
        private void RestartGameBtnClick(GameObject go)
        {
            Application.Quit();
        }
    }
}
