/*
 * Runs the role-creation screen once its assets are loaded. Entry sets up the stage, shows the
 * role-create UI, enables the radial blur and exiles the host player, and each tick advances
 * LoginPlayerManager. A switch event only opens the loading screen and remembers which event
 * arrived. A later tick, once that screen reports it is open, picks the next state from the
 * remembered event. Exit tears down the UI, the stage, the login player models and the blur.
 */
using Client;
using Client.Account;
using Client.Character;
using Client.UI.Controller;
using Unique;
using Unique.FSM;
using Event = Unique.FSM.Event;
using Unique.UIEngine;
using Metadata;
using UnityEngine;

namespace Client.GameFSM
{
    public class RoleCreateState : FSMState
    {
        private UIControllerManager _uiController;
        private UILoadingHelper _uiloadingHelper;
        /// <summary>
        /// Holds the most recent switch event; it starts at the enum's default and is only read
        /// once the loading screen is open.
        /// </summary>
        private FSMEventType _lastEventType;

        public RoleCreateState(Game content)
            : base(content, FSMStateType.RoleCreate)
        {
            _uiController = UIControllerManager.Instance;
            _uiloadingHelper = new UILoadingHelper();
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("RoleCreateState");

            LoginPlayerManager.Instance.GetLoginPlayer();
            Content.InitStage(true);

            AccountManager.Instance.RecordSmartCameraPosition();
            _uiController = UIControllerManager.Instance;
            _uiController.GetController<UIRoleCreateController>().Visible = true;

            HostPlayerController.SetHostPlayer(null);

            GameScreenEffectManager.Instance.EnableRoleCreateRadialBlur(true);

            //创建时选体型
            var host = PlayerManager.Instance.GetHostPlayer();
            host.Exile();
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            _uiController.DestroyController<UIRoleCreateController>();
            Content.FinaliseStage();
            // Login player cleanup and model recycling come before UnloadUnusedAssets, so assets
            // they release are candidates for that unload.
            LoginPlayerManager.Instance.Dispose();
            LoginPlayerManager.Instance.RecycleModel();
            Game.UnloadUnusedAssets();

            GameScreenEffectManager.Instance.EnableRoleCreateRadialBlur(false);

        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToAccountLogin:
                case FSMEventType.SwitchToRoleSelect:
                case FSMEventType.SwitchToMainCity:
                case FSMEventType.SwitchToPrologue:
                    {
                        // The state does not change here; a repeated switch event calls
                        // OpenLoadingControllerAsync again and overwrites _lastEventType, so the
                        // latest event wins.
                        _uiloadingHelper.OpenLoadingControllerAsync();
                        _lastEventType = (FSMEventType)e.ID;
                        break;
                    }
            }
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // Login players keep ticking even while the loading screen is opening.
            LoginPlayerManager.Instance.Tick(deltaTime);

            // Example: SwitchToMainCity arrives and the loading screen opens asynchronously. On
            // the first tick where IsOpened is true, this returns InGameState with
            // SwitchToMainCity.
            if (_uiloadingHelper.IsOpened())
            {
                switch (_lastEventType)
                {
                    case FSMEventType.SwitchToAccountLogin:
                        return new AccountLoginLoadingState(Content);
                    case FSMEventType.SwitchToRoleSelect:
                        {
                            return new RoleSelectLoadingState(Content);
                        }

                    case FSMEventType.SwitchToMainCity:
                    case FSMEventType.SwitchToPrologue:
                        {
                            // The event type is the only thing that tells main city from prologue
                            // here, so it is passed on to InGameState.
                            return new InGameState(Content, _lastEventType);
                        }
                }
            }

            return this;
        }
    }
}
