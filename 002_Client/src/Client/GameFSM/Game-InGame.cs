/*
 * Two states of the game's top-level state machine. InGameState passes each event to Lua. When a
 * switch to account login or role select arrives, it opens the loading UI asynchronously and
 * records which switch it was; a later tick that finds the UI open returns the matching loading
 * state. LoadingInitdataState downloads a group of preload nodes while the loading UI shows their
 * progress, and it moves to PreloadingState once the group is done.
 */
using Unique.FSM;
using Unique.UIEngine;
using Unique.StageUnits;
using Unique.Web;
using Lua;
using State = Unique.FSM.FiniteStateMachine<Client.Game>.State;


namespace Client.GameFSM
{
    public class InGameState : FSMState
    {
        public InGameState(Game content, FSMEventType changeEventType) : base(content, FSMStateType.InGame)
        {
            // Delivery of the change event to Lua waits for the first _DoTick call rather than the
            // constructor or _OnEnter; this flag marks that it is still pending.
            _firstTick = true;

            _uiloadingHelper = new UILoadingHelper();
            _changeEventType = changeEventType;
        }
        
        // 设置事件处理相关
        protected override void _OnReset()
        {
        }
        
        // 状态进出相关
        protected override void _OnEnter(Event e, State lastState)
        {
			Content.InputLuaEnterStateEvent("InGameState");
        }

        protected override void _OnExit(Event e, State nextState)
        {
			UI.UIPetManager.Instance.Clear();
        }

        // 事件处理
        protected override State _DoEvent(Event e)
        {
            // FSMEvent表示该事件该状态需要处理
            Content.InputLuaEvent(e as FSMEvent);
            
            // Every event reaches Lua first, and only the two switch events also start a
            // transition here. The state is not left at once: the loading UI opens asynchronously
            // and _DoTick makes the switch once that UI reports open.
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToAccountLogin:
                case FSMEventType.SwitchToRoleSelect:
                    {
                        _uiloadingHelper.OpenLoadingControllerAsync();
                        _lastEventType = (FSMEventType)e.ID;
                    }
                    break;
            }
            
            return this;
        }

        // 更新
        protected override State _DoTick(float deltaTime)
        {
            if (_firstTick)
            {
                Content.InputLuaEvent(new LuaFSMEvent(_changeEventType));
                _firstTick = false; 
            }
            
            // This polls the loading UI opened by _DoEvent. If both switch events arrive before it
            // opens, the later one decides the target state, because _lastEventType is
            // overwritten.
            if (_uiloadingHelper.IsOpened())
            {
                switch (_lastEventType)
                {
                    case FSMEventType.SwitchToRoleSelect:
                        return new RoleSelectLoadingState(Content);
                    case FSMEventType.SwitchToAccountLogin:
                        return new AccountLoginLoadingState(Content);
                }
            }

			// This runs only on ticks that stay in this state; a tick that returns a loading state
			// skips it.
			UI.UIPetManager.Instance.LateTick();
            
            return this;
        }

        private bool                    _firstTick;
        private FSMEventType            _changeEventType;
        private UILoadingHelper         _uiloadingHelper;
        private FSMEventType            _lastEventType;
    }
    public class LoadingInitdataState: FSMState
    {
        // 各个阶段控制是否完成的标志
        public DownloadPhase            Phases;

        public LoadingInitdataState (Game content) : base(content, FSMStateType.LoadingInitdata)
        {
        }

        // 设置事件处理相关
        protected override void _OnReset()
        {
        }

        // 状态进出相关
        protected override void _OnEnter(Event e, State lastState)
        {
            WebNodePreloader preloader = new WebNodePreloader();
            // The group is built from the preloader's node list and handed to the loading
            // controller, which uses it to drive its progress bar.
            _webGroup = WebManager.CreateWebGroup(preloader.GetNodes());
            // 打开了UILoading界面,需要更新UILoaing的进度条
            UIControllerManager.Instance.GetController<Client.UI.Controller.UILoadingControllerEx>().Visible = true;
            UIControllerManager.Instance.GetController<Client.UI.Controller.UILoadingControllerEx>().SetWebGroup(_webGroup);
        }

        protected override void _OnExit(Event e, State nextState)
        {
            // An unfinished download is stopped when the state is left early, and the loading UI
            // is hidden before the group reference is dropped.
            if (!_webGroup.isDone)
                _webGroup.Kill();

            UIControllerManager mgr = UIControllerManager.Instance;
			mgr.GetController<Client.UI.Controller.UILoadingControllerEx>().Visible = false;

            _webGroup = null;
        }

        // 事件处理
        protected override State _DoEvent(Event e)
        {
            return this;
        }

        // 更新
        protected override State _DoTick(float deltaTime)
        {
            // The state returns itself while the group is null or unfinished, and moves on to
            // preloading once the group reports done.
            if (null != _webGroup && _webGroup.isDone)
                return new PreloadingState(Content);

            return this;
        }

        private WebGroup                _webGroup;
        private Unique.HttpClient       _mappingFileClient;
    }
}
