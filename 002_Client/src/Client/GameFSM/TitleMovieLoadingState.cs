/*
 * Loads the user-login UI, plus the movie UI when Android playback is enabled in the config, into
 * one web group whose progress the loading screen shows. After the group finishes, each tick
 * decides what comes next. With playback off, it stops any movie, unloads assets and goes to
 * CheckCdkeyState. With playback on, it waits for the movie's first frame and goes to
 * TitleMovieState, or gives up after three seconds and goes to CheckCdkeyState. The account
 * manager is cleared and reinitialised on every entry.
 */
using System.Collections.Generic;
using Client.UI.Controller;
using Unique.FSM;
using Unique.UIEngine;
using Unique.Web;
using Metadata;
using Client;
using Client.Account;


namespace Client.GameFSM
{
    public class TitleMovieLoadingState : FSMState
    {
        private bool _isLoaded;
        private UIControllerManager _uiController;
        private TitleMovieConfig _titleMovieConfig;
        /// <summary>
        /// Set in the constructor and reset at entry; the three-second timeout is measured from the
        /// entry value.
        /// </summary>
        private float _titleMovieStartTime;

        public TitleMovieLoadingState(Game content) : base(content, FSMStateType.TitleMovieLoading)
        {
            _uiController = UIControllerManager.Instance;
            _titleMovieStartTime = UnityEngine.Time.time;
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("TitleMovieLoadingState");

            _titleMovieConfig = MetadataManager.Instance.GetConfig<TitleMovieConfig>();

            _uiController = UIControllerManager.Instance;

            AccountManager.Instance.Clear();
            AccountManager.Instance.Init();
            List<IWebNode> webNodeCreateList = new List<IWebNode>();
            webNodeCreateList.Add(_uiController.LoadUI<UIUserLoginController>(
                controller => { controller.VisibleOnly = false; }));
            if (_titleMovieConfig.isPlay_Android)
            {
                webNodeCreateList.Add(_uiController.LoadUI<UIMovieController>(
                    controller => { controller.Visible = true; }));
            }

            // The group's completion callback is the only place _isLoaded is set.
            WebGroup group = WebManager.CreateWebGroup(webNodeCreateList, _OnInitialResourceLoaded);
            _uiController.GetController<UILoadingControllerEx>().SetWebGroup(group);
            _uiController.GetController<UILoadingControllerEx>().Visible = true;
            // The timer starts here, not when loading finishes, so load time counts toward the
            // three-second limit. A load taking longer than that goes straight to CheckCdkeyState
            // unless the first frame is already ready.
            _titleMovieStartTime = UnityEngine.Time.time;
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            _uiController.GetController<UILoadingControllerEx>().Visible = false;
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            if (_isLoaded)
            {
                UIMovieController controller = _uiController.GetController<UIMovieController>();
                if (_titleMovieConfig != null)
                {
                    if (_titleMovieConfig.isPlay_Android)
                    {
                        if (!controller.IsVideoFirstFrameReady)
                        {
                            // Example: entry at 10.0 and the group loaded at 11.5. If the first
                            // frame is still not ready at 13.0, 3.0 seconds have passed, so the
                            // movie is stopped and CheckCdkeyState follows.
                            if (UnityEngine.Time.time - _titleMovieStartTime >= 3f)
                            {
                                _Clear();
                                return new CheckCdkeyState(Content);
                            }
                        }
                        else if (controller != null
                            && controller.IsVideoFirstFrameReady)
                        {
                            // _Clear is not called on this path, so the movie UI stays alive for
                            // TitleMovieState, which destroys it on exit.
                            return new TitleMovieState(Content);
                        }
                    }
                    else
                    {
                        _Clear();
                        return new CheckCdkeyState(Content);
                    }
                }
            }

            return this;
        }

        private void _Clear()
        {
            UIMovieController controller = _uiController.GetController<UIMovieController>();
            if (controller != null)
            {
                controller.StopMovie();
            }

            // Unloading runs only after any movie has been stopped.
            Game.UnloadUnusedAssets();
        }

        private void _OnInitialResourceLoaded(WebGroup group)
        {
            _isLoaded = true;
        }
    }
}
