/*
 * Runs an automated test session. Entering turns off the simulator's stage-unit spawn check,
 * creates and loads stage 110, and opens the combat UI with each controller visible, plus the Lua
 * role status controller. When the stage finishes loading, it is reset against the simulator, and
 * the host player is made invincible, filled in from the development config and given AI 910401.
 * Events and ticks always return this, so the state never moves on by itself.
 */
using Client.Character;
using Client.Stages;
using Client.UI.Controller;
using Client.StageUnits;

using Client.GameFSM;
namespace Client.GameFSM
{
    public class MonkeyTestState : FSMState
    {
        public MonkeyTestState(Game content) : base(content, FSMStateType.MonkeyTest)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Game>.State lastState)
        {
            GameSimulator.Instance.CheckSpawnStageUnit = false;

            var cStageManager = GameStageManager.Instance;
            Unique.Stages.Stage cStage = cStageManager.CreateStage(new Unique.Stages.StageDescriptor(110));

            // _OnStageLoaded runs through the callback array passed here; the stage is set as
            // CurrentStage after Load is called.
            cStage.Load(new System.Action<Unique.Stages.Stage>[] { _OnStageLoaded });
            cStageManager.CurrentStage = cStage;

            Unique.UIEngine.UIControllerManager.Instance.LoadUI<UISkillButtonController>(delegate(UISkillButtonController controller)
            {
                controller.Visible = true;
            });

            Unique.UIEngine.UIControllerManager.Instance.LoadUI<UIVirtualJoystickController>(delegate(UIVirtualJoystickController controller)
            {
                controller.Visible = true;
            });

            Unique.UIEngine.UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(delegate(UIHpChangedNumberController controller)
            {
                controller.Visible = true;
            });

            Unique.UIEngine.UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(delegate(UINpcHeadboardController controller)
            {
                controller.Visible = true;
            });

            Unique.UIEngine.UIControllerManager.Instance.LoadUI<UIFightController>(delegate(UIFightController controller)
            {
                controller.Visible = true;
            });
            

			global::GameUIControllerManager.Instance.LoadOrShowController("UIRoleStatusController", false, null);
        }
        
        private void _OnStageLoaded(Unique.Stages.Stage stage)
        {
            var cstage = stage as Client.Stages.ClientStage;
            cstage.Reset(GameSimulator.Instance, false);

            // _hostPlayer is the stage unit, separate from the HostPlayer that
            // _InitHostByPlayerInfo fetches from PlayerManager.
            _hostPlayer = GameStageUnitManager.Instance.HostPlayer;
            _hostPlayer.ClientCharacter.GetCharacterData().Invincible = true;

            _InitHostByPlayerInfo();

            _hostPlayer.LoadAI(910401);
        }
        
        protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Game>.State nextState)
        {
        }
        
        protected override Unique.FSM.FiniteStateMachine<Game>.State _DoEvent(Unique.FSM.Event e)
        {
            return this;
        }
        
        protected override Unique.FSM.FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            return this;
        }

        private void _InitHostByPlayerInfo()
        {
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();

            var developConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.DevelopmentConfig>(false);
            // hostConfigIndex selects which hostPlayerInfos entry supplies the role, money, action
            // points, career, gender, name, level and skin.
            var config = developConfig.hostPlayerInfos[developConfig.hostConfigIndex];
            var templateAttributeData = config.AttributeData;

            var playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // If no host info exists yet, one is created from the configured role and registered
            // under key 0; its fields are overwritten below either way.
            if (playerInfo == null)
            {
                playerInfo = new HostPlayerInfo(config.RoleID, 0);
                PlayerInfoManager.Instance.AddPlayerInfo(0, playerInfo);
            }

            playerInfo.ActionPoint = config.ActionPoint;
            playerInfo.MoneyGold = config.MoneyGold;

            playerInfo.Career = (CareerType)config.Career;
            playerInfo.Gender = (GenderType)config.Gender;
            playerInfo.Name = (string)templateAttributeData.present.Name;
            playerInfo.Level = templateAttributeData.present.Level;
            playerInfo.SkinStyle = config.SkinStyle;
            hostPlayer.SetPlayerInfo(playerInfo);
            hostPlayer.UseWeaponActionPostfix = true;

            HostPet hostPet = PetManager.Instance.GetHostPet(0);
            // The pet in host pet slot 0 gets the master pet from the player's pet info.
            SinglePetInfo masterPetInfo = playerInfo.Pets.GetSinglePetInfo(0, PetDutyEnum.Master);
            hostPet.SetPetInfo(masterPetInfo, hostPlayer, null);

            //每次IDLE inited = false了  就会被DestroyPlayerSkin  SetRole有闪烁 暂时先tick一次
            hostPlayer.Tick(0);
        }

        /// <summary>
        /// Host unit from the loaded stage, set in _OnStageLoaded.
        /// </summary>
        private HostPlayerUnit _hostPlayer;
    }
}
