/*
 * Sets up and tears down the client side of the main city and related in-game sub-states, shared
 * with Lua through a single static instance. OnEnter shows the joystick and headboard UI, disables
 * skills, can reset the stage, starts the other-player manager and, for the main city itself,
 * checks whether monument players should exist. OnExit reverses this through DestoryUI, finalises
 * the stage and unloads unused assets. Tick advances action points and the other players, and
 * CheckCreateMonumentPlayers uses memory mode and the host's position to decide whether monument
 * players are created or destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using Unique.StageUnits;

using Client.Character;

namespace Client.InGameFSM
{
    [Lua.Wrappable]
    public class MainCityStateUtility
    {
        /// <summary>
        /// Lua uses this shared instance; Content resolves Game.Instance on every access, so the
        /// utility keeps no game reference of its own.
        /// </summary>
        public static MainCityStateUtility Instance = new MainCityStateUtility();

        public MainCityStateUtility()
        {
        }

        public void OnEnter(GameFSM.InGameSubStateType stateType, bool needInit = false)
        {
            // The checker is set on entry and set back to null in OnExit.
            Unique.VirtualJoystick.ignoreAxisRegionChecker = new UI.Window.UIIgnoreAxisRegionChecker();

			var mgr = UIControllerManager.Instance;
            mgr.GetController<UI.Controller.UIVirtualJoystickController>().SetAutoHide(true);
            // Skills are switched off on entry; DestoryUI turns them back on and also turns off
            // joystick auto-hide.
            HostPlayerController.SetSkillEnable(false);
            mgr.GetController<UI.Controller.UIVirtualJoystickController>().Visible = true;
            mgr.GetController<UI.Controller.UIHpChangedNumberController>().Visible = true; 
            mgr.GetController<UI.Controller.UIPlayerHeadboardController>().Visible = true; 
            mgr.GetController<UI.Controller.UINpcHeadboardController>().Visible = true; 

            // When needInit is true, the stage is reset, saved mementos are dropped and the battle
            // type is set to -1 before the other-player manager starts.
            if (needInit)
            {
                Content.InitStage(false);
                Content.ClearMementos();
                Content.CurrentBattleType = -1;
            }

			MainCityElsePlayerManager.Instance.Initialize();
            // Only the MainCity sub-state sets the entered flag and checks monument players;
            // OnExit undoes both for that same type.
            if (stateType == GameFSM.InGameSubStateType.MainCity)
            {
                IsEnterMainCityState = true;
                CheckCreateMonumentPlayers(PlayerManager.Instance.GetHostPlayer());
            }

            // The flag is cleared before the submit, so the login info goes out once each time the
            // flag is raised, however often the city is entered.
            if(AndroidUtil.needSubmitLoginInfo == true)
            {
                AndroidUtil.needSubmitLoginInfo = false;
                AndroidUtil.SubmitUserInfo(PlatformUserInfoType.LOGIN);
            }

            new SystemApi().EnterMainCity();
        }

        public void OnExit(GameFSM.InGameSubStateType stateType)
        {
            MainCityElsePlayerManager.Instance.Clear();
            if (stateType == GameFSM.InGameSubStateType.MainCity)
            {
                MonumentPlayerManager.Instance.DestroyPlayers();
                IsEnterMainCityState = false;
            }

            Unique.VirtualJoystick.ignoreAxisRegionChecker = null;
            DestoryUI();

            Content.FinaliseStage();
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Reverses the UI setup done by OnEnter. The joystick and player headboard are kept but
        /// hidden and reset, and OnEnter shows them again. The battle, pet, pet-star and
        /// constellation controllers are destroyed outright.
        /// </summary>
        public void DestoryUI()
        {
            var mgr = UIControllerManager.Instance;

			// 清理 UI
			mgr.DestroyController<UI.Controller.UIGadgetTipController>();
			mgr.GetController<UI.Controller.UIVirtualJoystickController>().SetAutoHide(false);
			HostPlayerController.SetSkillEnable(true);
			mgr.GetController<UI.Controller.UIVirtualJoystickController>().Visible = false;
			mgr.GetController<UI.Controller.UIPlayerHeadboardController>().Visible = false;
			mgr.DestroyController<UI.Controller.UINpcHeadboardController>();
		    mgr.DestroyController<UI.Controller.UIFightController>();
            mgr.DestroyController<UIFightPetController>();
		    mgr.DestroyController<UI.Controller.UISkillButtonController>();
            // The energy controller is torn down through its own static method rather than through
            // the manager.
            UI.Controller.UIEnergyController.DestroyController();
            mgr.DestroyController<UI.Controller.UIHpChangedNumberController>();
		    mgr.DestroyController<UI.Controller.UIGetPetController>();
		    mgr.DestroyController<UI.Controller.UISettingsController>();
		    mgr.DestroyController<UI.Controller.UIPetsMainController>();

		    // 精灵选星UI
		    mgr.DestroyController<UI.Controller.UIPetsPeerSkillDetailController>();
		    mgr.DestroyController<UI.Controller.UIPetsPeerSkillOverviewController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoBriefController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoDetailController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoRebornController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpGradeController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpGradeOneKeyController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpGradeResultController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpLevelController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpStarController>();
		    mgr.DestroyController<UI.Controller.UIPetInfoUpStarResultController>();

		    // 精灵星图UI
		    mgr.DestroyController<UI.Controller.UIPetConstellationGraphController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationGraphDetailController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationMainStarController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationMainStarPreviewController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationMainStarResultController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationPeerSkillController>();
		    mgr.DestroyController<UI.Controller.UIPetConstellationPeerSkillUnlockController>();
			mgr.DestroyController<UI.Controller.UIPetConstellationViceStarController>();
			mgr.DestroyController<UI.Controller.UIPetConstellationViceStarExchangeController>();
			mgr.DestroyController<UI.Controller.UIPetConstellationViceStarPreviewController>();
			mgr.DestroyController<UI.Controller.UIPetConstellationViceStarResultController>();
        }

        public void ClearBattlePareners()
        {
            GameStageManager.Instance.battlePartners.Clear();
        }

        /// <summary>
        /// Advances action points and the other players in the city by deltaTime.
        /// </summary>
        public void Tick(float deltaTime)
        {
            GameActionPointManager.Instance.Tick(deltaTime);
            MainCityElsePlayerManager.Instance.Tick(deltaTime);
        }

        public void RecreateMainCityStatue(List<BattleFSM.LuaRoleShowInfo> statues)
        {
            // 移除
            GameStageUnitManager.Instance.DestroyStageUnit(73, null);
        }

        static Vector3 _monumentCheckPos1 = new Vector3(-20.0f, 5.0f, 68.0f);
        static Vector3 _monumentCheckPos2 = new Vector3(-5.0f,  5.0f, 68.0f);
        /// <summary>
        /// Only the z of _monumentCheckPos1 is compared, and a null player counts as outside.
        /// Example: a host at z = 70 is inside, while a host at z = 68 or 60 is outside, because
        /// the test is strictly greater than 68.
        /// </summary>
        static bool IsEnterMonument(HostPlayer player)
        {
            if(player == null)
                return false;

            return  (player.GetPosition().z > _monumentCheckPos1.z);
        }

        /// <summary>
        /// Nothing happens until the server's monument-player list has arrived. In big-memory mode,
        /// missing players are created whatever the host's position. Otherwise they are created
        /// when the host is past z = 68 and destroyed when the host is at or below it. A null
        /// player leaves things unchanged in the position-based cases, and this method never
        /// destroys players in big-memory mode.
        /// </summary>
        public static void CheckCreateMonumentPlayers(HostPlayer player = null)
        {
            // 可能还没从服务器接受到当前场景内除了主角以外的人的信息
            var monumentPlayerManager = MonumentPlayerManager.Instance;
            if (!monumentPlayerManager.IsReceiveUpdateMonumentPlayers)
                return;
            
            if(Unique.os.isBigMemoryMode && !monumentPlayerManager.IsPlayersCreated)
            {
                monumentPlayerManager.CreatePlayers();
            }else if(!monumentPlayerManager.IsPlayersCreated)
            {
                if(player != null)
                {
                    if(IsEnterMonument(player))
                        monumentPlayerManager.CreatePlayers();
                }
            }else if(!Unique.os.isBigMemoryMode){
                if(player != null)
                {
                    if(!IsEnterMonument(player))
                        monumentPlayerManager.DestroyPlayers();
                }
            }
        }

		public bool IsEnterMainCityState { get; private set; }

        protected Game Content { get { return Game.Instance; } }
    }
}
