/*
 * Loads everything the role-creation screen needs before RoleCreateState takes over. On entry a
 * LoadingStateAid queues the hidden role-create UI and the configured role-create stage. It also
 * preloads every male and female model path of each career's default armor, then shows the loading
 * screen with a completion callback. That callback sets _isLoaded, and the next tick turns it into
 * a switch to RoleCreateState. A SwitchToAccountLogin event instead kills the aid's work and goes
 * to AccountLoginLoadingState.
 */
using Client.Character;
using Client.Stages;
using Client.UI.Controller;
using Unique.FSM;
using Unique.UIEngine;
using Metadata;
using Client;
using Unique.Web;
using Client.Account;
using System.Collections.Generic;

namespace Client.GameFSM
{
    public class RoleCreateLoadingState : FSMState
    {
        private UIControllerManager _uiController;
        /// <summary>
        /// Set only by the load callback and read in _DoTick, so the switch to RoleCreateState
        /// happens on the first tick after loading completes.
        /// </summary>
        private bool _isLoaded;
        private readonly LoadingStateAid _aid;

        public RoleCreateLoadingState(Game content)
            : base(content, FSMStateType.RoleCreateLoading)
        {
            _uiController = UIControllerManager.Instance;
            _aid = new LoadingStateAid();
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("RoleCreateLoadingState");

            _uiController = UIControllerManager.Instance;
            // The same preloader is handed to every PreloadModel call below, so all model preloads
            // share the aid's web node preloader.
            WebNodePreloader preloader = _aid.GetWebNodePreloader();

            // Loaded hidden here; RoleCreateState makes the controller visible when it enters.
            _aid.LoadInvisibleUI<UIRoleCreateController>();

            ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
            _aid.LoadClientStage(clientConfig.roleCreateStageID, LevelDifficulty.Easy);

            //加载当前场景物体
            CreateRoleConfig createRoleConfig = MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            if (createRoleConfig != null)
            {
                // 24 is only the starting capacity; the list grows if the careers yield more
                // paths.
                List<string> modelPathList = new List<string>(24);
                for (int i = 0; i < createRoleConfig.career_configs.Length; i++)
                {
                    int defaultArmorID = createRoleConfig.career_configs[i].default_armor_id;
                    // Careers whose default armor id is zero or negative contribute no models.
                    if (defaultArmorID <= 0)
                    {
                        continue;
                    }

                    // A missing template, or one that is not armor, becomes null through the
                    // as-cast and is skipped.
                    ArmorItemTemplate template =
                        ItemBaseTemplate.GetTemplate(defaultArmorID) as ArmorItemTemplate;

                    if (template != null)
                    {
                        ArmorItemModelTemplate armorModelTemplate =
                            MetadataManager.Instance.GetTemplate<ArmorItemModelTemplate>(template.armor_model_template);
                        if (armorModelTemplate != null)
                        {
                            //男性model
                            for (int j = 0; j < armorModelTemplate.male_model_paths.Length; j++)
                            {
                                if (!string.IsNullOrEmpty(armorModelTemplate.male_model_paths[j]))
                                {
                                    modelPathList.Add(armorModelTemplate.male_model_paths[j]);
                                }
                            }
                            //女性model
                            for (int j = 0; j < armorModelTemplate.female_model_paths.Length; j++)
                            {
                                if (!string.IsNullOrEmpty(armorModelTemplate.female_model_paths[j]))
                                {
                                    modelPathList.Add(armorModelTemplate.female_model_paths[j]);
                                }
                            }
                        }
                    }
                }

                //预加载创建模型
                for (int i = 0; i < modelPathList.Count; i++)
                {
                    // Duplicate paths are not removed, so a model shared by several careers is
                    // passed to PreloadModel once per occurrence.
                    LoginPlayerManager.Instance.PreloadModel(modelPathList[i], preloader);
                }
            }

            // The loading screen is shown only after the UI, stage and model loads have been
            // queued; _OnInitialResourceLoaded is its completion callback.
            _aid.ShowLoadingController(_OnInitialResourceLoaded);

            HostPlayerController.SetHostPlayer(null);
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            // Hides the loading screen on every exit, whether to RoleCreateState or back to
            // account login.
            _uiController.GetController<UILoadingControllerEx>().Visible = false;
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
                return new RoleCreateState(Content);
            }

            return this;
        }

        private void _OnInitialResourceLoaded(WebGroup group)
        {
            //进入改名界面时ResetAllModel需要修改模型状态
            LoginPlayerManager.Instance.ResetAllModelCullingType();
            _isLoaded = true;
        }
    }
}
