/*
 * Prepares the role-select screen. On entry it detaches and resets the host player, requests the
 * account's role list, and records and resets the smart camera. It then loads the role-login stage
 * and the visible role-select UI through a LoadingStateAid and shows the loading screen. The
 * loading callback sets _isLoaded, and the next tick moves to RoleSelectState; a
 * SwitchToAccountLogin event instead kills the aid's work and goes to AccountLoginLoadingState.
 */
using Client.Character;
using Client.Stages;
using Client.UI.Controller;
using Unique.FSM;
using Unique.UIEngine;
using Unique.Web;
using Metadata;
using Client;
using Client.Account;

namespace Client.GameFSM
{
    public class RoleSelectLoadingState : FSMState
    {
        private bool _isLoaded;
        private readonly LoadingStateAid _aid;

        public RoleSelectLoadingState(Game content) : base(content, FSMStateType.RoleSelectLoading)
        {
            _aid = new LoadingStateAid();
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("RoleSelectLoadingState");

            var host = PlayerManager.Instance.GetHostPlayer();
            // The host player may be null; when present, its actions are reset and its player info
            // is cleared.
            if (host != null)
            {
                host.ResetActions();
                host.SetPlayerInfo(null);
            }

            HostPlayerController.SetHostPlayer(null);

            AccountManager.Instance.CurrentAccount.AskGetRoleList();//拉取账户下的角色列;

            AccountManager.Instance.RecordSmartCameraPosition();
            AccountManager.Instance.ResetSmartCameraPosition(false);

            ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
            _aid.LoadClientStage(clientConfig.roleLoginStageID, LevelDifficulty.Easy);
            Content.InitStage(false);

            _aid.LoadUI<UIRoleSelectController>(controller => controller.Visible = true);

            _aid.ShowLoadingController(_OnInitialResourceLoaded);

            // Requested directly rather than through the aid, after the loading screen has been
            // set up with its completion callback.
            GameUIControllerManager.Instance.LoadOrShowController("UIGuildRankingController", false, null);
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            // Hides the loading screen on both exit paths, to RoleSelectState or to account login.
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToAccountLogin:
                    _aid.Kill();
                    return new AccountLoginLoadingState(Content);
            }

            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            if (_isLoaded)
            {
                return new RoleSelectState(Content);
            }

            return this;
        }

        private void _OnInitialResourceLoaded(WebGroup group)
        {
            _isLoaded = true;
        }
    }
}
