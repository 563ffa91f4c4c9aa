/*
 * Game state for account login. On entry it prepares the login UI, the debug console, the word
 * filter and the server and notice updaters, and shows the notice board. It stays in this state
 * until a switch event arrives. The event starts an asynchronous loading screen and records which
 * switch was asked for. Each tick then polls the loading screen and, once it is open, returns the
 * matching next state. On exit it destroys the login and server-select controllers and disposes
 * the updaters.
 */
using System;
using Unique;
using Unique.FSM;

namespace Client.GameFSM
{
    public class AccountLoginState : FSMState
    {
        /// <summary>
        /// Opened in _DoEvent and polled in _DoTick, so the loading screen is up before the next
        /// state is built.
        /// </summary>
        private UILoadingHelper _uiloadingHelper;
        
        /// <summary>
        /// Written in _DoEvent and read in _DoTick; if several switch events arrive before the
        /// loading screen opens, the last one wins.
        /// </summary>
        private FSMEventType _lastEventType;
        
        public AccountLoginState(Game content)
            : base(content, FSMStateType.AccountLogin)
        {
            _uiloadingHelper = new UILoadingHelper();
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("EnterStateLogin");

            //设置按钮为Visible
            Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIUserLoginController>().VisibleOnly = true;
            //destroy Movie Controller
            Unique.UIEngine.UIControllerManager.Instance.DestroyController<Client.UI.Controller.UIMovieController>();

            //控制台(方便玩家按~启动控制台)
            GameSettings.Instance.DebugConsoleAvailable = ConfigFileTools.Instance.ConfigFile.GmCommondToggle;
            Console.WriteLine(string.Format("EnableConsole:{0}", ConfigFileTools.Instance.ConfigFile.GmCommondToggle));

            // 上传LOG信息以备查BUG
            LogUploader.Instance.CheckShowUploaderMsg();
            MBDebugConsole.Instance.InitCommand();

            GameLootManager.Instance.InitMotion();

            WordsFilter.WordFilter.Instance.Init(false);

            //更新服务器
            GameServerUpdater.Init();
            //更新公告
            NoticeUpdater.Init();
            // Paired with the removal in _OnExit so that notice updates after leaving this state
            // no longer reach it.
            NoticeUpdater.OnNoticeUpdated += _HandleOnNoticeUpdated;
            // Shows whatever notice file is already loaded; later updates show it again through
            // _HandleOnNoticeUpdated.
            _ShowBillBoard();

            // CheckUnrunnable runs only when CheckCheatTool returns false.
            if (!Game.Instance.CheckCheatTool())
            {
                Game.Instance.CheckUnrunnable();
            }
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            Unique.UIEngine.UIControllerManager.Instance.DestroyController<Client.UI.Controller.UIUserLoginController>();
            Unique.UIEngine.UIControllerManager.Instance.DestroyController<Client.UI.Controller.UIServerSelectController>();

            GameServerUpdater.Dispose();
            NoticeUpdater.OnNoticeUpdated -= _HandleOnNoticeUpdated;
            NoticeUpdater.Dispose();
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToRoleSelect:
                case FSMEventType.SwitchToRoleCreate:
                case FSMEventType.SwitchToDownLoad:
                case FSMEventType.SwitchToTitleMovieLoading:
                    // The transition is deferred: this returns the current state and _DoTick
                    // switches once the loading screen reports it is open.
                    _uiloadingHelper.OpenLoadingControllerAsync();
                    _lastEventType = (FSMEventType)e.ID;
                    break;
            }
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Runs every tick while in this state, whether or not a switch is pending.
            GameServerUpdater.Tick(deltaTime);
            if(_uiloadingHelper.IsOpened())
            {
                switch(_lastEventType)
                {
                    case FSMEventType.SwitchToRoleSelect:
                        return new RoleSelectLoadingState(Content);
                    case FSMEventType.SwitchToRoleCreate:
                        return new RoleCreateLoadingState(Content);
                    case FSMEventType.SwitchToDownLoad:
                        // Only the download path hides the loading controller before changing
                        // state.
                        Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UILoadingControllerEx>().Visible = false;
                        return new DownloadState(Content);
                    case FSMEventType.SwitchToTitleMovieLoading:
                        return new TitleMovieLoadingState(Content);
                }
            }
                
            return this;
        }

        private void _HandleOnNoticeUpdated()
        {
            _ShowBillBoard();
        }
        private void _ShowBillBoard()
        {
            NoticeFile file = NoticeFileTools.Instance.NoticeFile;
            // A missing notice file only logs an error; a file with ShowNotice false shows
            // nothing.
            if (file != null)
            {
                if(file.ShowNotice == true)
                    Game.Instance.ShowBillBoard();
            }
            else
                Console.Error.WriteLine("无公告");
        }
    }
}
