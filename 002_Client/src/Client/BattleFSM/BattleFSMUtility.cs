/*
 * Static helpers, exposed through the Lua.Wrappable attribute, that drive the client side of each
 * battle mode's state machine. Most modes follow the same order: startLoad queues assets and
 * hidden UI controllers on a shared WebNodePreloader, finishedLoad builds the battle through
 * initBattle, the start/finished battle calls show and hide the combat UI and toggle host input,
 * and startUnload/finishedUnload tear down through finalizeBattle and free unused assets. Static
 * fields carry per-battle state between these calls: the dying, revive and result timers and
 * flags, the host cached during revive, and the ladder's enemy ID, new-team flags and three
 * parallel move queues. Power suppression templates are derived from combat-power ratios, stored
 * on the current ClientStage, and cleared before the stage is destroyed. The ladder helpers move
 * pets, players and their summoned monsters between combat camps and a neutral camp, and walk each
 * new team through gates to stage birth points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Unique;
using Unique.Collections;
using Unique.Skill;
using Unique.StageUnits;
using Unique.UIEngine;
using Unique.Web;

using Client.Animation;
using Client.BattleSync;
using Client.Character;
using Client.Chat;
using Client.GameEvent;
using Client.GameFSM;
using Client.LuaDelegate;
using Client.Network;
using Client.SkillSubCaster;
using Client.Stages;
using Client.Simulator;
using Client.StageUnits;
using Client.Stock;
using Client.UI.Controller;
using Client.UI.Window;

using LanraRel;
using Metadata;

namespace Client.BattleFSM
{
    /// <summary>
    /// All state below is static, so timers, flags and ladder queues outlive a single battle and
    /// are reset only by the start and unload calls that touch them.
    /// </summary>
    [Lua.Wrappable]
    public static class BattleFSMUtility
    {
        #region Private Variable
        /// <summary>
        /// Team value meaning that the player itself is the current fighter rather than a pet row.
        /// It is compared against _LadderGetCurTeam results across the ladder code to choose the
        /// player's birth point, enable state and fight position.
        /// </summary>
        private const int LADDER_PLAYER_TRIGGER_INDICATOR = 3;
        /// <summary>
        /// Created anew by startInstanceDying and used by onDead and onReviveFailed. It stays null
        /// until the first dying state, so those two handlers are only usable after
        /// startInstanceDying has run.
        /// </summary>
        private static GameEventOneshot _oneshotEvent = null;
        /// <summary>
        /// Host player captured by startReviveState, so that finishedReviveState detaches the
        /// handler from, and hands control back to, the same object the handler was attached to.
        /// </summary>
        private static HostPlayer _host = null;
        /// <summary>
        /// Delay before the pre-revive skill is cast in tickReviveState. It starts with an infinite
        /// limit and gets its real length from Redefine in startReviveState.
        /// </summary>
        private static Counter _skillDelay = new Counter(float.PositiveInfinity);
        /// <summary>
        /// Makes tickReviveState cast the pre-revive skill at most once per revive.
        /// startReviveState resets it to false.
        /// </summary>
        private static bool _skillCasted = false;
        /// <summary>
        /// True when the finished stage was graded as failed. It selects the failure path in
        /// tickInstanceBattleResult and _balanceRequested, and it is the failure flag sent with
        /// BattleResultCameraEffectFinishedEvent.
        /// </summary>
        private static bool _stageFailed = false;
        /// <summary>
        /// Total length of the result sequence. When it runs out, tickInstanceBattleResult fires
        /// the camera-effect-finished event. Each result start recreates it with an infinite limit,
        /// so it only expires after a Redefine.
        /// </summary>
        private static Counter _totalTimer = new Counter(float.PositiveInfinity);
        /// <summary>
        /// Period, in seconds, for replaying the award camera pull while the result sequence runs.
        /// It stays at an infinite limit unless the success branch of startInstanceBattleResult
        /// redefines it to 1 s.
        /// </summary>
        private static Counter _cameraPullEffectTimer = new Counter(float.PositiveInfinity);
        /// <summary>
        /// Timer for the host's death animation. It is null until startInstanceDying creates it,
        /// and tickInstanceDying reads it without a null check.
        /// </summary>
        private static Counter _deadActionTimer = null;
        #endregion
        #region Public Variable
        /// <summary>
        /// Set to null before the encounter and partner players are spawned, and again when the
        /// instance result state ends.
        /// </summary>
        public static PlayerInfo lastHelpPlayerInfo { get; set; }
        /// <summary>
        /// Completion flag polled by tickInstanceBattleResult. In this class it is set for result
        /// IDs other than 7 and, on a failed stage, when a balance is requested. The setter is
        /// public, so other code may set it as well.
        /// </summary>
        public static bool awardCompleted { get; set; }
        #endregion
        #region Public Function for State
        /// <summary>
        /// Queues everything an activity stage needs: drop items, the stage built from the
        /// parameter's ID, difficulty, battle level and affixes, the host's character assets, and
        /// each battle UI controller. Every controller is hidden from the moment it loads, so
        /// nothing shows until a start-battle call reveals it.
        /// </summary>
        public static void startLoadActivity(WebNodePreloader preloader, EnterBattleParameter parameter)
        {
            LoadStageUtility.LoadDropItem(preloader, parameter.stageID);
            // The stage loader returns its own preloader, which is added to the outer one with
            // AddEx rather than Add.
            WebNodePreloader loadStagePreloader = LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    parameter.stageID,
                    (LevelDifficulty)parameter.levelDifficulty,
                    parameter.battleLevel,
                    parameter.affixes),
                null);
            preloader.AddEx(loadStagePreloader);

            // The host's character data is rebuilt before CollectCharacterPreLoad reads the
            // player, so the preload collection works from freshly rebuilt data.
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(true);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            // Each LoadUI callback sets Visible = false, which leaves the loaded controllers in
            // place but invisible until the battle UI is switched on.
            preloader.Add(UIControllerManager.Instance.LoadUI<UIFightController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                controller => controller.Visible = false
            ));

            // The fight chat is loaded by name through the game UI manager rather than by type.
            // The false argument keeps it hidden, and the preloader argument makes its load part
            // of this preload.
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, preloader);

            // Lets the simulator add its own preload work to the same preloader.
            SimulatorImpl.Preload(preloader);

            // Tells the loading screen which stage and difficulty are being loaded.
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().SetStageIDandDifficulty(parameter.stageID, parameter.levelDifficulty);
            // Drops the multi-stage loot caches of every stage except this one, so loot kept for
            // the same stage survives the transition.
            GameLootManager.Instance.ClearMultiStageLootDatasExcept(parameter.stageID);
        }

        /// <summary>
        /// Tears down an activity battle. Power suppression is cleared first, every battle UI
        /// controller is destroyed, and the loading screen's visibility is set from isShowLoading.
        /// Then the battle is finalized and the three full-screen effects are stopped.
        /// dontClearLoot = true passes clearLoot = false to finalizeBattle, which keeps the
        /// multi-stage loot caches.
        /// </summary>
        public static void startUnloadActivity(bool dontClearLoot = false, bool isShowLoading = true)
        {
            // Has to run before finalizeBattle, because it writes to the current stage, which
            // finalizeBattle destroys.
            _ClearPowerSuppress();

            UIControllerManager.Instance.DestroyController<UIFightController>();
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIReviveController>();
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = isShowLoading;

            // The argument is inverted: dontClearLoot = false clears the multi-stage loot, and
            // true keeps it.
            finalizeBattle(/*clearLoot*/!dontClearLoot);
            // The death, boss-death and award effects are started by the dying and result states,
            // so each unload path stops all three in case they are still running.
            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        //
        // CHARACTER FUNCTION - PVP 
        //
        public static void startLoadArena(WebNodePreloader preloader, int stageID)
        {
            // Arena preload. It follows the activity pattern with these differences: the host is
            // rebuilt with false, the energy UI is loaded for the host's career, the pet panel is
            // loaded only when its system is unlocked, the stage uses difficulty 0 and battle
            // level 0 with no affixes, and the encounter and partner players' assets are preloaded
            // at the end.
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            // Loads the energy UI for the host's career, invisible. Later calls reach it through
            // UIEnergyController.SetPlayer, HideAll and DestroyController.
            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
                ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));

            // The pet panel loads only when this system-lock check passes. Every later show or
            // hide of UIFightPetController repeats the same check, so those calls stay paired with
            // the load.
            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            // Arena stages are loaded with difficulty and battle level both 0 and no affixes.
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    0,
                    0,
                    null)));

            // Simulator preload comes before the other players' preload, matching the order used
            // by the other PvP loaders.
            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the battle. Host input stays as initBattle leaves it
        /// until startArenaBattle enables it.
        /// </summary>
        public static void finishedLoadArena()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// Arena teardown. Suppression is cleared while the stage still exists, finalizeBattle
        /// destroys the stage and units, and only then are the UI controllers destroyed. The pet
        /// panel is destroyed without the lock check.
        /// </summary>
        public static void startUnloadArena()
        {
            _ClearPowerSuppress();

            finalizeBattle(true);
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();

            UIControllerManager.Instance.DestroyController<UIFightPetController>();

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets that became unreferenced once startUnloadArena destroyed the stage and UI.
        /// </summary>
        public static void finishedUnloadArena()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Countdown phase: host input, joystick, skill buttons and energy UI are switched off
        /// while their controllers stay loaded, so startArenaBattle can show them again without
        /// reloading.
        /// </summary>
        public static void startArenaCountDown()
        {
            HostPlayerController.SetEnable(false);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();
        }

        /// <summary>
        /// Gives input back and shows the combat UI. The skill buttons and energy UI are bound to
        /// the player PlayerManager reports as host at this moment, and this mode turns on pet HP
        /// bars in the NPC headboards.
        /// </summary>
        public static void startArenaBattle()
        {
            HostPlayerController.SetEnable(true);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
        }

        /// <summary>
        /// Chooses an arena power-suppression template from the host's level and the ratio of host
        /// to opponent combat power. For example, a host at 12000 against an opponent at 8000 gives
        /// a rate of 1.5. The opponent's power is floored at 1, so an opponent with 0 power yields
        /// a rate equal to the host's power instead of an infinite ratio. otherPlayerID must name a
        /// loaded player, and the current stage must be a ClientStage.
        /// </summary>
        public static void SetArenaPowerSuppress(int otherPlayerID)
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            Player otherPlayer = PlayerManager.Instance.GetPlayer(otherPlayerID);

            float otherPower = otherPlayer.GetPlayerInfo().CombatPower;
            if (otherPower < 1)
            {
                otherPower = 1;
            }
            float powerRate = hostPlayer.GetPlayerInfo().CombatPower / otherPower;

            stage.powerSuppressTemplate = PowerSuppressTemplate.GetPowerSuppressTemplate(
                PowerSuppressType.PowerSuppressArena,
                hostPlayer.Level,
                powerRate);
        }

        /// <summary>
        /// Ends arena combat: input is disabled, battle statistics stop, and the joystick, energy
        /// UI, headboards, damage numbers and pet HP bars are hidden. The controllers stay loaded
        /// for the result screen, and the skill buttons are left as they are.
        /// </summary>
        public static void finishedArenaBattle()
        {
            HostPlayerController.SetEnable(false);

            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIEnergyController.HideAll();

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = false;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }

        /// <summary>
        /// Fires BattleResultCameraEffectFinishedEvent with !success as its failure flag and the
        /// configured leave-stage countdown. While the network is reconnecting, it sends
        /// StopReconnect to the net client instead and fires no event. Either way it returns the
        /// same countdown, so the caller knows how long to wait.
        /// </summary>
        public static int arenaTimeScaleFinished(bool success)
        {
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();

            // The result event is fired only when the net state is something other than
            // Reconnecting.
            if (GameLanraRelManager.Instance.GetNetStateType() != LanraRel.NetStateType.Reconnecting)
            {
                GameEventManager.Instance.FireEvent(new BattleResultCameraEffectFinishedEvent(!success, config.leaveStageCountdown), GameEventManager.Usage.Immediate);
            }
            else
            {
                GameLanraRelManager.Instance.GetNetClient().InputNetStateEvent(NetStateEvent.StopReconnect);
            }
            return config.leaveStageCountdown;
        }

        //
        // SWITCH HOST PLAYER 
        //
        public static void switchHostPlayer(Player player)
        {
            // Moves control to player, then retargets the camera by its current state: Follow gets
            // a new follow target, SideScrolling is restarted on the player, and any other camera
            // state is left alone.
            HostPlayerController.SetHostPlayer(player);

            switch (Unique.Cameras.SmartCamera.Instance.CameraStateType)
            {
                case Unique.Cameras.FSMStateType.Follow:
                    Unique.Cameras.SmartCamera.Instance.FollowTarget = player;
                    break;
                case Unique.Cameras.FSMStateType.SideScrolling:
                    Unique.Cameras.SmartCamera.Instance.SideScrolling(player);
                    break;
            }

            // The skill buttons and energy UI are rebound only when the skill panel exists and is
            // visible. A switch during a hidden-UI phase leaves them bound to whichever player
            // they had before.
            UISkillButtonController skillButton = GameUIControllerManager.Instance.GetController<UISkillButtonController>();
            if (skillButton != null && skillButton.Visible)
            {
                skillButton.SetPlayer(player);
                UIEnergyController.SetPlayer(player);
            }
        }

        /// <summary>
        /// Returns control to the real host player after switchHostPlayer moved it to another
        /// player. It does nothing when there is no host or when the host already has control, so
        /// calling it repeatedly is harmless.
        /// </summary>
        public static void restoreHostPlayer()
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            if (player == null || player == HostPlayerController.GetHostPlayer())
                return;

            switchHostPlayer(player);
        }

        /// <summary>
        /// Delegates to PetReviveTools to revive all of the host player's pets.
        /// </summary>
        public static void hostPlayerReviveAllPets()
        {
            PetReviveTools.HostPlayerReviveAllPets();
        }

        /// <summary>
        /// Delegates to PetCombineSkillTools to reset the combine-skill cooldowns of the host's
        /// pets.
        /// </summary>
        public static void hostPlayerResetPetCombineSkill()
        {
            PetCombineSkillTools.ResetAllHostPlayerPetsCombineSkillCd();
        }

        /// <summary>
        /// Revives a dead player at a given position and rotation. The checks run in order
        /// (missing, disappeared, destroyed, still alive); the first one that fails is written to
        /// stderr and the method returns false. Otherwise the position is snapped by
        /// NavUtility.FixPoint using the physics radius and raised by a fifth of that radius before
        /// the pose is applied and Revive is called. For example, radius 0.5 lifts y by 0.1.
        /// </summary>
        public static bool respawnPlayer(int ID, Vector3 position, Quaternion rotation)
        {
            var player = PlayerManager.Instance.GetPlayer(ID);
            string error = string.Empty;
            if (player == null)
            {
                error = ("player to respawn is null");
            }
            else if (player.IsDisapper())
            {
                error = ("player to respawn cant respawn because disappear");
            }
            else if (player.IsDestroyed)
            {
                error = ("player to respawn cant respawn because destroyed");
            }
            else if (!player.IsDead())
            {
                error = ("player to respawn is alive");
            }

            // Only the first failing check sets error, so the log names exactly one reason.
            if (!string.IsNullOrEmpty(error))
            {
                Console.Error.WriteLine("respawnPlayer Error: {0}", error);
                return false;
            }

            float physicsRadius = player.GetCharacterData().PhysicsRadius.Value;
            // The snap happens before the vertical lift, so the 20% radius offset is added to the
            // snapped point, not to the requested one.
            position = Unique.Navigation.NavUtility.FixPoint(position, physicsRadius);
            position.y += physicsRadius * 0.2f;

            player.SetPosition(position);
            player.SetRotation(rotation);

            player.Revive();

            return true;
        }
        //
        // UI FUNCTION FOR PLAYER HEADBOARD 
        //
        public static void showPlayerHpBar(int ID, bool show, int style)
        {
            // These headboard setters each do nothing when the player headboard controller is not
            // loaded. ID is the player ID returned by the instantiate calls, and style is passed
            // through as an int.
            var controller = GameUIControllerManager.Instance.GetController<UIPlayerHeadboardController>();
            if (controller != null)
            {
                controller.ShowHp(ID, show, style);
            }
        }

        public static void setPlayerHeadboardLevel(int ID, int level)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPlayerHeadboardController>();
            if (controller != null)
            {
                controller.SetLevel(ID, level);
            }
        }

        public static void setPlayerHpBarHideInactive(int ID, bool hide)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPlayerHeadboardController>();
            if (controller != null)
            {
                controller.SetHideInactive(ID, hide);
            }
        }

        public static void setPlayerNameColor(int ID, float r, float g, float b)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPlayerHeadboardController>();
            if (controller != null)
            {
                controller.SetNameColor(ID, r, g, b);
            }
        }

        public static void setPlayerName(int ID, string name)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPlayerHeadboardController>();
            if (controller != null)
            {
                controller.SetName(ID, name);
            }
        }

        /// <summary>
        /// The two ints are cast straight to HpBarVisibleStyle and HpBarStyle. It returns false
        /// when the NPC headboard controller is missing, and otherwise the controller's own result.
        /// </summary>
        public static bool setNpcHpBarStyle(int ID, int visibleStyle, int uiStyle, bool ally, float duration)
        {
            var controller = GameUIControllerManager.Instance.GetController<UINpcHeadboardController>();
            return controller != null && controller.SetHpBarStyle(ID, (HpBarVisibleStyle)visibleStyle, (HpBarStyle)uiStyle, ally, duration);
        }

        /// <summary>
        /// Switches the damage-number controller's speed-up mode. It is a no-op while that
        /// controller is not loaded.
        /// </summary>
        public static void damageNumberSpeedUp(bool speedUp)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIHpChangedNumberController>();
            if (controller != null)
            {
                controller.SpeedUpMode = speedUp;
            }
        }

        /// <summary>
        /// Toggles HP-mode visibility on the damage-number controller when it is loaded.
        /// </summary>
        public static void SetHPVisible(bool isVisible)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIHpChangedNumberController>();
            if (controller != null)
            {
                controller.HPModeVisible = isVisible;
            }
        }

        //
        // FUNCTION FOR DEBUG 
        //
        public static void killAllMonsters()
        {
            // Sets the stage-unit manager's MonsterMustDie flag, which stays set until
            // stopKillingMonsters. The success branch of startInstanceBattleResult sets it, and
            // finishedInstanceBattleResult clears it.
            ClientStageUnitManager.Instance.MonsterMustDie = true;
        }

        /// <summary>
        /// Clears the flag set by killAllMonsters.
        /// </summary>
        public static void stopKillingMonsters()
        {
            ClientStageUnitManager.Instance.MonsterMustDie = false;
        }

        //
        // FUNCTION CONTACT TO CPP 
        //

        public static void requestEnterExpedition(int stageID)
        {
            // Passes the stage to Game.RequestEnterExpedition. Game handles what happens next.
            Game.Instance.RequestEnterExpedition(stageID);
        }

        /// <summary>
        /// Drops all multi-stage loot caches, including those of the current stage.
        /// </summary>
        public static void clearLootCache()
        {
            GameLootManager.Instance.ClearMultiStageLootDatas();
        }

        /// <summary>
        /// Passes the point keys and monster template IDs to the loot manager, which caches them
        /// for loot handling.
        /// </summary>
        public static void cacheMonster(List<int> pointInfoKeys, List<int> monsterTemplateIDContainer)
        {
            GameLootManager.Instance.CacheMonster(pointInfoKeys, monsterTemplateIDContainer);
        }

        /// <summary>
        /// Records which groups of stageID were removed, through the loot manager.
        /// </summary>
        public static void cacheRemovedGroup(int stageID, List<int> removedGroups)
        {
            GameLootManager.Instance.CacheRemovedGroup(stageID, removedGroups);
        }

        /// <summary>
        /// Turns scene fog on or off through the scene manager.
        /// </summary>
        public static void setFogEnable(bool enable)
        {
            Unique.Scene.SceneManager.Instance.SetFogEnable(enable);
        }

        /// <summary>
        /// Spawns a copy of a player from a role figure at the given pose and returns the new
        /// player's ID. That ID is what respawnPlayer and the headboard setters take. The AI ID,
        /// ladder flag, FC match type and level, manual death and disappear options are passed
        /// straight to DuplicatePlayer. Fashion is applied only when the figure carries fashion IDs
        /// and its showFashionAll flag is set.
        /// </summary>
        public static int luaInstantiatePlayer(
            LuaRoleFigure figure,
            int ai,
            Vector3 position,
            Quaternion rotation,
            bool dupPet,
            bool isLadder,
            FCMatchType fcMatchType,
            int fcMatchLevel,
            bool manualGoDie,
            bool disappearable)
        {
            // The figure is converted to a PlayerInfo first, and DuplicatePlayer builds the unit
            // from that PlayerInfo.
            PlayerInfo playerInfo = figure.ToPlayerInfo(true);
            PlayerUnit playerUnit = GameStageUnitManager.Instance.DuplicatePlayer(
                playerInfo,
                position,
                rotation,
                dupPet, ai, isLadder, fcMatchType, fcMatchLevel,
                manualGoDie, 
                disappearable);

            if (figure.equippedFashionIds != null && figure.showFashionAll)
            {
                equipPlayerFashion(playerUnit.player, figure.equippedFashionIds, figure.showFashionLocations);
            }

            return playerUnit.player.ID;
        }

        /// <summary>
        /// Variant for LuaRoleShowInfo with fixed options: not a ladder player, FCMatchType.None at
        /// level 0, no manual death and not disappearable. Fashion is applied whenever IDs are
        /// present, with no showFashionAll check.
        /// </summary>
        public static int luaInstantiatePlayer2(
            LuaRoleShowInfo luaRoleShowInfo,
            int ai,
            Vector3 position,
            Quaternion rotation,
            bool dupPet
            )
        {
            PlayerInfo playerInfo = luaRoleShowInfo.ToPlayerInfo();
            PlayerUnit playerUnit = GameStageUnitManager.Instance.DuplicatePlayer(
                playerInfo,
                position,
                rotation,
                dupPet, ai, false, FCMatchType.None, 0, false,
                false);

            if (luaRoleShowInfo.equippedFashionIds != null)
            {
                equipPlayerFashion(playerUnit.player, luaRoleShowInfo.equippedFashionIds, luaRoleShowInfo.showFashionLocations);
            }

            return playerUnit.player.ID;
        }

        /// <summary>
        /// Applies up to four fashion items to player. Both lists must hold exactly four entries,
        /// otherwise nothing happens. Entry k pairs with the k-th location counting from
        /// EquipLocationFashionStart to EquipLocationFashionLast. A slot is skipped when its
        /// fashion ID or its show flag is 0. For example, IDs [11,0,13,14] with flags [1,1,0,1]
        /// replace only the first and fourth locations.
        /// </summary>
        public static void equipPlayerFashion(Player player, List<int> fashionIds, List<int> showFashionLocations)
        {
            int length = 4;
            if (fashionIds.Count != length || showFashionLocations.Count != length)
                return;

            const EquipLocation first = EquipLocation.EquipLocationFashionStart;
            int index = 0;
            // The loop runs over equipment locations while index runs over list positions, so both
            // advance together.
            for (EquipLocation i = first; i <= EquipLocation.EquipLocationFashionLast; i++)
            {
                if (fashionIds[index] != 0 && showFashionLocations[index] != 0)
                    FashionDelegate.ReplaceFashion(player, (int)i, true, fashionIds[index]);

                index++;
            }
        }

        /// <summary>
        /// Adds preload work for the encounter player and for each non-null battle partner already
        /// known to ClientStageManager. With neither present it adds nothing.
        /// _spawnOtherBattlePlayers later spawns these same players after the stage is built.
        /// </summary>
        public static void preloadOtherBattlePlayers(WebNodePreloader preloader)
        {
            if (ClientStageManager.Instance.encounterPlayerInfo != null)
            {
                CharacterPreLoadData preLoadData = CharacterPreLoadData.CreatPreloadData(ClientStageManager.Instance.encounterPlayerInfo);
                CharacterPreLoader.CollectCharacterPreLoad(preLoadData, preloader);
            }

            if (ClientStageManager.Instance.battlePartners.Count > 0)
            {
                PlayerInfoContainer playerInfoContainer = ClientStageManager.Instance.battlePartners;
                for (int i = 0; i < playerInfoContainer.Count; ++i)
                {
                    // Null entries in the partner container are skipped rather than preloaded.
                    PlayerInfo playerInfo = playerInfoContainer.CheckedItem(i);
                    if (playerInfo != null)
                    {
                        CharacterPreLoadData preLoadData = CharacterPreLoadData.CreatPreloadData(playerInfo);
                        CharacterPreLoader.CollectCharacterPreLoad(preLoadData, preloader);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the battle after loading. It resets the state machines of the host player and
        /// host pet 0, hides the pet model when the stage template disables pets, starts
        /// statistics, and rebuilds both characters. _initStage then resets the stage and controls,
        /// loot and potions are initialised, and the encounter and partner players are spawned. The
        /// current stage must be a ClientStage.
        /// </summary>
        public static void initBattle()
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.ResetFSM();

            HostPet host = PetManager.Instance.GetHostPet(0);
            host.ResetFSM();

            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            ClientStageTemplate clientStageTemplate = stage.ClientStageTemplate;
            // Only the pet's model is hidden when pets are disabled; its state machine was already
            // reset and its data is still rebuilt below.
            if (clientStageTemplate != null && clientStageTemplate.disablePet == true)
            {
                host.ModelVisible = false;
            }
            // Statistics start before the rebuilds and the stage reset. Each finished-battle call
            // stops them with GameBattleStatistics.Stop.
            GameBattleStatistics.Start();
            player.RebuildCharacterData(true);
            host.RebuildCharacterData(true);

            // The stage is reset before loot and potion init and before other players spawn, so
            // those spawns land in the freshly reset stage.
            _initStage();
            GameLootManager.Instance.Init();
            PotionManager.Instance.Init();

            _spawnOtherBattlePlayers();
        }

        /// <summary>
        /// Reverse of initBattle: destroys the stage and its units and clears per-battle loot and
        /// potions. With clearLoot it also drops every multi-stage loot cache, which the load calls
        /// had partly preserved.
        /// </summary>
        public static void finalizeBattle(bool clearLoot = true)
        {
            _finaliseStage();
            GameLootManager.Instance.Clear();
            if (clearLoot)
            {
                GameLootManager.Instance.ClearMultiStageLootDatas();
            }
            PotionManager.Instance.Clear();
        }

        /// <summary>
        /// Re-initialises only the stage (counters, units, controls, achievements, fish pond) and
        /// drops every multi-stage loot cache. It does not reset state machines or spawn the
        /// encounter and partner players.
        /// </summary>
        public static void initStage()
        {
            _initStage();
            GameLootManager.Instance.ClearMultiStageLootDatas();
        }

        /// <summary>
        /// Public entry to the stage teardown alone, without the loot and potion clearing that
        /// finalizeBattle adds.
        /// </summary>
        public static void finalizeStage()
        {
            _finaliseStage();
        }

        //
        // UI FUNTION AFTER COMBAT
        //

        public static void resetBattle()
        {
            // Removes every sub-caster and stage unit, then resets the current ClientStage in
            // place. Unlike _initStage it does not reset named counters, the joystick, the
            // controlled host or achievements, and it does not spawn the fish pond.
            skillSubCasterManager.DestroyAllCaster();
            gameSimulator.DestroyAllStageUnit();

            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            stage.Reset(gameSimulator, false);
        }

        /// <summary>
        /// Returns the position of birth point index from the current stage template. With no birth
        /// points it logs and returns Vector3.zero. An index at or past the end logs and falls back
        /// to point 0; for example, index 5 with 3 points returns point 0's position.
        /// </summary>
        public static Vector3 getNthBirthPosition(int index)
        {
            PlayerBirthPointMetadata[] bps = ClientStageManager.Instance.CurrentClientStage.template.PlayerBirthPoints;
            if (bps.Length == 0)
            {
                Console.Error.WriteLine(
                    "stage: {0} have no birth point",
                    ClientStageManager.Instance.CurrentClientStage.template.id);
                return Vector3.zero;
            }

            if (index >= bps.Length)
            {
                Console.Error.WriteLine(
                    "birth point: index {0} exceed max index {1}, set to position 0",
                    index,
                    bps.Length);
                index = 0;
            }

            return bps[index].position;
        }

        /// <summary>
        /// Rotation counterpart of getNthBirthPosition, built with Quaternion.Euler from the
        /// point's stored orientation. The empty-template fallback is Quaternion.identity, and
        /// out-of-range indices fall back to point 0 in the same way.
        /// </summary>
        public static Quaternion getNthBirthRotation(int index)
        {
            PlayerBirthPointMetadata[] bps = ClientStageManager.Instance.CurrentClientStage.template.PlayerBirthPoints;
            if (bps.Length == 0)
            {
                Console.Error.WriteLine(
                    "stage: {0} have no birth point",
                    ClientStageManager.Instance.CurrentClientStage.template.id);
                return Quaternion.identity;
            }

            if (index >= bps.Length)
            {
                Console.Error.WriteLine(
                    "birth point: index {0} exceed max index {1}, set to position 0",
                    index,
                    bps.Length);
                index = 0;
            }

            return Quaternion.Euler(bps[index].orientation);
        }

        /// <summary>
        /// Picks a birth position by drawing the index from MathUtility.RandomInt(from,
        /// bps.Length), so from sets the lower end of the draw. A from at or past the end is logged
        /// and reset to 0, which makes the whole list eligible.
        /// </summary>
        public static Vector3 getRandomBirthPosition(int from)
        {
            PlayerBirthPointMetadata[] bps = ClientStageManager.Instance.CurrentClientStage.template.PlayerBirthPoints;
            if (bps.Length == 0)
            {
                Console.Error.WriteLine(
                    "stage: {0} have no birth point",
                    ClientStageManager.Instance.CurrentClientStage.template.id);
                return Vector3.zero;
            }

            if (from >= bps.Length)
            {
                Console.Error.WriteLine(
                    "birth point: index {0} exceed max index {1}, set to position 0",
                    from,
                    bps.Length);
                from = 0;
            }

            return bps[MathUtility.RandomInt(from, bps.Length)].position;
        }

        /// <summary>
        /// Same selection as getRandomBirthPosition, returning the rotation. It makes its own
        /// random draw, so calling the position and rotation variants with the same from can return
        /// parts of two different birth points.
        /// </summary>
        public static Quaternion getRandomBirthRotation(int from)
        {
            PlayerBirthPointMetadata[] bps = ClientStageManager.Instance.CurrentClientStage.template.PlayerBirthPoints;
            if (bps.Length == 0)
            {
                Console.Error.WriteLine(
                    "stage: {0} have no birth point",
                    ClientStageManager.Instance.CurrentClientStage.template.id);
                return Quaternion.identity;
            }

            if (from >= bps.Length)
            {
                Console.Error.WriteLine(
                    "birth point: index {0} exceed max index {1}, set to position 0",
                    from,
                    bps.Length);
                from = 0;
            }

            return Quaternion.Euler(bps[MathUtility.RandomInt(from, bps.Length)].orientation);
        }

        /// <summary>
        /// Posts the stage-loaded audio event for the host's career on the host model's game
        /// object. A career outside the four listed, or an empty event name in the config, posts
        /// nothing.
        /// </summary>
        private static void _playEnterStageAudio()
        {
            ClientConfig.CareerAudioConfig config = MetadataManager.Instance.GetConfig<ClientConfig>().stageLoadedAudioConfig;

            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            string eventName = string.Empty;
            switch (hostPlayer.Career)
            {
                case CareerType.Emberblade:
                    eventName = config.emberblade;
                    break;
                case CareerType.Kitsune:
                    eventName = config.kitsune;
                    break;
                case CareerType.Engineer:
                    eventName = config.engineer;
                    break;
                case CareerType.Doll:
                    eventName = config.doll;
                    break;
            }

            if (!string.IsNullOrEmpty(eventName))
            {
                Unique.Audio.AudioEngine.PostGOEvent(eventName, hostPlayer.GetModel()._UnityGameObject);
            }
        }

        /// <summary>
        /// Clears the previous help-player info, then asks Game to spawn the encounter player and
        /// the battle partners when the stage manager has any. It runs last in initBattle, after
        /// the stage is reset.
        /// </summary>
        private static void _spawnOtherBattlePlayers()
        {
            lastHelpPlayerInfo = null;

            if (ClientStageManager.Instance.encounterPlayerInfo != null)
            {
                Game.Instance.SpawnEncounter();
            }

            if (ClientStageManager.Instance.battlePartners.Count > 0)
            {
                Game.Instance.SpawnBattlePartners();
            }
        }

        /// <summary>
        /// The order matters: casters and units are destroyed while the stage still exists, then
        /// the joystick and controlled host are released, and only then is the stage destroyed, its
        /// achievements deactivated and the condition factory cleared.
        /// </summary>
        private static void _finaliseStage()
        {
            skillSubCasterManager.DestroyAllCaster();
            gameSimulator.DestroyAllStageUnit();

            VirtualJoystick.Reset();
            HostPlayerController.SetHostPlayer(null);
            gameStageManager.DestroyStage(gameStageManager.CurrentStage);
            gameStageManager.InactiveStageAchievements();
            ConditionFactory.Instance.Clear();
        }

        /// <summary>
        /// Does the unit and control half of _finaliseStage but keeps the stage, its achievements
        /// and its conditions.
        /// </summary>
        public static void ClearStageUnit()
        {
            skillSubCasterManager.DestroyAllCaster();
            gameSimulator.DestroyAllStageUnit();

            VirtualJoystick.Reset();
            HostPlayerController.SetHostPlayer(null);
        }

        /// <summary>
        /// Prepares the loaded current stage: named counters are reset, the stage is reset on the
        /// simulator, the joystick is reset, control goes to the host player, achievements are
        /// activated, and one fish pond unit is spawned.
        /// </summary>
        private static void _initStage()
        {
            gameStageManager.ResetDefaultNamedCounter();

            HostPlayer host = PlayerManager.Instance.GetHostPlayer();

            // Assumes the current stage is a ClientStage; the result of the as cast is used
            // without a null check.
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;

            stage.Reset(gameSimulator, false);

            VirtualJoystick.Reset();
            HostPlayerController.SetHostPlayer(host);

            gameStageManager.ActiveStageAchievements();
            _spawnFishPond(gameSimulator, stage);
        }


        /// <summary>
        /// Weights are collected only for units of the current pool type, and the chosen index is
        /// applied to the list of those matching units.
        /// </summary>
        private static void _spawnFishPond(GameSimulator simulator, ClientStage stage)
        {
            // The pool type comes from FishManager. Only fish pond units whose
            // fishPondUnitTemplateID equals it enter the weighted draw, and weights and
            // matchedUnits grow in step so they share indices.
            int ID = FishManager.Instance.getFishPoolType();
            List<StageUnitMetadata> fishPondUnits = stage.template.GetList(StageUnitMetadataType.FishPondUnit);
            List<int> weights = new List<int>();
            List<StageUnitMetadata> matchedUnits = new List<StageUnitMetadata>();
            for (int i = 0; i < fishPondUnits.Count; i++)
            {
                FishPondUnitMetadata data = fishPondUnits[i] as FishPondUnitMetadata;
                if (data.fishPondUnitTemplateID == ID)
                {
                    weights.Add(data.weight);
                    matchedUnits.Add(fishPondUnits[i]);
                }
            }
            // Example: pool type 2 with units of template IDs [1,2,2] and weights [9,5,15] leaves
            // weights [5,15], and a draw of index 1 spawns the third unit. Any index outside
            // matchedUnits, for example when nothing matched, spawns nothing.
            int index = RandomUtility.Random(weights);
            if ((index < matchedUnits.Count) && (index >= 0))
            {
                simulator.SpawnStageUnit(matchedUnits[index]);
            }
        }

        /// <summary>
        /// These three accessors read Game.Instance on every use instead of caching, so they always
        /// reflect the managers Game currently holds.
        /// </summary>
        private static SkillSubCasterManager skillSubCasterManager
        {
            get { return Game.Instance.skillSubCasterManager; }
        }

        private static GameSimulator gameSimulator
        {
            get { return Game.Instance.Simulator; }
        }

        private static GameStageManager gameStageManager
        {
            get { return Game.Instance.stageManager; }
        }

        //
        // FUNCTION FOR GM 
        //
        public static int GetClientStageType(int stageID)
        {
            // Scans every ClientStageTemplate in the table for a matching stageID and returns the
            // first match's type. With no match it logs the ID and returns 0.
            TemplateTable table = MetadataManager.Instance.GetTemplateTable<ClientStageTemplate>();
            foreach (var template in table)
            {
                ClientStageTemplate clientTemplate = template.Value as ClientStageTemplate;
                if (clientTemplate.stageID == stageID)
                {
                    return clientTemplate.type;
                }
            }

            Console.Error.WriteLine("Stage ID ERROR:" + stageID);
            return 0;
        }

        /// <summary>
        /// True for the Adventure, Tutorial and Activity stage types. The argument is the int
        /// returned by GetClientStageType.
        /// </summary>
        public static bool IsInstanceBattle(int type_)
        {
            switch ((ClientStageType)type_)
            {
                case ClientStageType.Adventure:
                case ClientStageType.Tutorial:
                case ClientStageType.Activity:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the Expedition, WildFieldExpedition and ExpeditionMoba stage types.
        /// </summary>
        public static bool IsExpeditionBattle(int type_)
        {
            switch ((ClientStageType)type_)
            {
                case ClientStageType.Expedition:
                case ClientStageType.WildFieldExpedition:
                case ClientStageType.ExpeditionMoba:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Compares the raw type against ClientStageType.WorldBoss.
        /// </summary>
        public static bool IsWorldBossBattle(int type_)
        {
            return type_ == (int)ClientStageType.WorldBoss;
        }

        /// <summary>
        /// Compares the raw type against ClientStageType.GuildTower.
        /// </summary>
        public static bool IsGuildTowerBattle(int type_)
        {
            return type_ == (int)ClientStageType.GuildTower;
        }

        /// <summary>
        /// Only shows the loading screen when showLoading is true. The expedition battle's UI and
        /// stage are torn down in startUnloadExpeditionBattle.
        /// </summary>
        public static void startUnloadExpedition(bool showLoading = true)
        {
            if (showLoading)
            {
                UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = true;
            }
        }
        public static void finishedUnloadExpedition()
        {
        }

        /// <summary>
        /// Preload shared by the arena, MOBA and wild-field expedition modes; the latter two
        /// delegate here. Energy UI goes through UIEnergyController.LoadUIAll instead of the
        /// single-career LoadUI used by the other loaders. The stage uses LevelDifficulty.Random
        /// with the given battle level, and the other players' assets are preloaded last.
        /// </summary>
        public static void startLoadArenaExpedition(WebNodePreloader preloader, int stageID, int battleLevel)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            UIEnergyController.LoadUIAll(preloader, false);


            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
                ));


            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Random,
                    battleLevel,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the battle. The MOBA and wild-field variants call
        /// this too.
        /// </summary>
        public static void finishedLoadArenaExpedition()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();

        }

        /// <summary>
        /// Shows the combat UI and binds skill buttons and energy UI to the host. Unlike the arena
        /// start, it does not call HostPlayerController.SetEnable and does not turn on pet HP bars.
        /// </summary>
        public static void startExpeditionArenaBattle()
        {
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
        }

        /// <summary>
        /// Stops statistics and hides the joystick, headboards, damage numbers, pet panel (when
        /// unlocked), skill buttons and energy UI. Host input enable is not changed here either.
        /// </summary>
        public static void finishedExpeditionArenaBattle()
        {
            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }

            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();
        }

        /// <summary>
        /// Expedition teardown: finalizes the battle with loot cleared, then destroys the battle UI
        /// controllers and stops the full-screen effects.
        /// </summary>
        public static void startUnloadExpeditionBattle()
        {
            finalizeBattle(true);

            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the expedition battle was torn down.
        /// </summary>
        public static void finishedUnloadExpeditionBattle()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// MOBA expedition entry points reuse the arena expedition flow unchanged at each step.
        /// </summary>
        public static void startLoadMobaExpedition(WebNodePreloader preloader, int stageID, int battleLevel)
        {
            startLoadArenaExpedition(preloader, stageID, battleLevel);
        }

        public static void finishedLoadMobaExpedition()
        {
            finishedLoadArenaExpedition();
        }

        public static void startExpeditionMobaBattle()
        {
            startExpeditionArenaBattle();
        }

        public static void finishedExpeditionMobaBattle()
        {
            finishedExpeditionArenaBattle();
        }

        /// <summary>
        /// Wild-field expedition entry points likewise forward to the arena expedition flow.
        /// </summary>
        public static void startLoadWildfieldExpedition(WebNodePreloader preloader, int stageID, int battleLevel)
        {
            startLoadArenaExpedition(preloader, stageID, battleLevel);
        }

        public static void finishedLoadWildfieldExpedition()
        {
            finishedLoadArenaExpedition();
        }

        public static void startExpeditionWildfieldBattle()
        {
            startExpeditionArenaBattle();
        }

        public static void finishedExpeditionWildfieldBattle()
        {
            finishedExpeditionArenaBattle();
        }

        /// <summary>
        /// Sends the expedition fight result to the server with the status, member attributes, aid
        /// kit count and duration.
        /// </summary>
        public static void sendExpeditionOverFight(int status, ExpeditionMemberAttrContainer attrs, int aidKitCount, int duration)
        {
            NetSender.Instance.Send_ExpeditionOverFight(status, attrs, aidKitCount, duration);
        }

        /// <summary>
        /// Returns the combat power a role figure should show after FC matching against the host.
        /// FCMatchType.None, or a level with no LevelFCMatchTemplate, returns the figure's own
        /// power. Otherwise powerRate = figure / host, capped at ClientConfig.maxPowerRateXY, and
        /// the result is host power times the template's equilibrium rate, which is told whether
        /// the figure is weaker. Example: figure 6000 against host 10000 gives rate 0.6 and returns
        /// 10000 × CalculateEquilibriumRate(0.6, true).
        /// </summary>
        public static float applyFCMatchOnLuaRoleFigure(LuaRoleFigure figure, int fcMatchType, int fcMatchLevel)
        {
            if (fcMatchType == (int)FCMatchType.None)
            {
                return figure.combatPower;
            }

            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            long hostPlayerPower = hostPlayer.GetPlayerInfo().CombatPower;

            int playerInfoPower = figure.combatPower;

            // A positive figure power against a host power of 0 makes this float division return
            // positive infinity, which the cap below replaces with maxPowerRateXY.
            float powerRate = playerInfoPower / (float)hostPlayerPower;

            var maxPowerRateXY = MetadataManager.Instance.GetConfig<ClientConfig>().maxPowerRateXY;
            if (powerRate > maxPowerRateXY)
            {
                Console.WriteLine(string.Format(
                    "CURRENT POWER RATE:{0} over upper bound {1}, clamp it.",
                    powerRate,
                    maxPowerRateXY));

                powerRate = maxPowerRateXY;
            }

            // The template is looked up after the cap, so the clamp message can be logged even
            // when the method then falls back to the figure's raw power.
            var levelTemplate = MetadataManager.Instance.GetTemplate<LevelFCMatchTemplate>(fcMatchLevel);
            if (levelTemplate == null)
            {
                return figure.combatPower;
            }

            return hostPlayerPower * levelTemplate.CalculateEquilibriumRate(powerRate, playerInfoPower < hostPlayerPower);
        }

        /// <summary>
        /// Builds per-stat adjustments that pull data toward the host's stats, scaled by the level
        /// template's equilibrium rate. The result is a flat list of [stat_type, delta] pairs, one
        /// per configured StatRate in config order. A missing stat_rates list yields an empty list,
        /// and a stat type without a case below contributes a delta of 0.
        /// </summary>
        private static List<float> _CalculatePowerEquilibrium(
            LevelFCMatchTemplate levelFCMatch,
            PlayerInfo playerInfo,
            CharacterData data)
        {
            List<float> equilibrium = new List<float>();
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();

            long hostPower = hostPlayer.GetPlayerInfo().CombatPower;
            long curPower = playerInfo.CombatPower;
            // Same ratio and cap as applyFCMatchOnLuaRoleFigure, computed from this PlayerInfo's
            // combat power.
            float powerRate = curPower / (float)hostPower;
            var maxPowerRateXY = MetadataManager.Instance.GetConfig<ClientConfig>().maxPowerRateXY;
            if (powerRate > maxPowerRateXY)
            {
                Console.WriteLine(string.Format(
                    "CURRENT POWER RATE:{0} over upper bound {1}, clamp it.",
                    powerRate,
                    maxPowerRateXY));

                powerRate = maxPowerRateXY;
            }

            var templateRates = MetadataManager.Instance.GetConfig<PowerEquilibriumConfig>().stat_rates;
            if (templateRates == null)
            {
                return equilibrium;
            }

            for (int i = 0; i < templateRates.Count; i++)
            {
                PowerEquilibriumConfig.StatRate rate = templateRates[i];
                float eqData = 0.0f;
                switch ((EquipStatType)rate.stat_type)
                {
                    case EquipStatType.HealthPointBasic:
                        eqData = hostPlayer.GetCharacterData().HealthPoint.Max;
                        // The target is roleCreatStat + rate × (host stat − roleCreatStat), and
                        // the unit's current value is then subtracted to give the delta. Example:
                        // roleCreatStat 1000, host max HP 5000 and rate 0.5 give a target of 3000;
                        // with data HP at 2500 the pair is [HealthPointBasic, 500].
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.HealthPoint.Value;
                        break;
                    case EquipStatType.AttackPointBasic:
                        // Host attack is the basic value plus the midpoint of the weapon's min and
                        // max, for example 300 + (100 + 140) / 2 = 420, before the interpolation
                        // below.
                        eqData = hostPlayer.GetCharacterData().AttackPoint.Basic
                            + (hostPlayer.GetCharacterData().WeaponAttackPoint.Min + hostPlayer.GetCharacterData().WeaponAttackPoint.Max) / 2.0f;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.AttackPoint.Value;
                        break;
                    case EquipStatType.ArmorPointBasic:
                        eqData = hostPlayer.GetCharacterData().ArmorPoint.Basic;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.ArmorPoint.Value;
                        break;
                    case EquipStatType.CriticalHitChanceBasic:
                        eqData = hostPlayer.GetCharacterData().CriticalHitChance.Basic;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.CriticalHitChance.Value;
                        break;
                    case EquipStatType.CriticalHitDamageBasic:
                        eqData = hostPlayer.GetCharacterData().CriticalHitDamage.Basic;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.CriticalHitDamage.Value;
                        break;
                    case EquipStatType.BlockChanceBasic:
                        eqData = hostPlayer.GetCharacterData().BlockChance.Basic;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        eqData -= data.BlockChance.Value;
                        break;
                    case EquipStatType.AttackSpeedBasic:
                        eqData = hostPlayer.GetCharacterData().AttackSpeed.Basic;
                        eqData = rate.roleCreatStat + levelFCMatch.CalculateEquilibriumRate(
                            powerRate, curPower < hostPower) * (eqData - rate.roleCreatStat);
                        // Attack-speed targets above 1.4 are capped at 1.4 before the unit's
                        // current value is subtracted.
                        if (eqData > 1.4f)
                        {
                            float oldAtkPoint = playerInfo.severCharacterData.AttackPoint.Basic;
                            equilibrium.Add(3); equilibrium.Add(oldAtkPoint - playerInfo.severCharacterData.AttackPoint.Basic);
                            eqData = 1.4f;
                        }
                        eqData -= data.AttackSpeed.Value;
                        break;
                }
                // Each configured stat appends its pair here, after any extra entries its case
                // added, so the list is meant to be read two entries at a time.
                equilibrium.Add(rate.stat_type);
                equilibrium.Add(eqData);
            }

            return equilibrium;
        }

        /// <summary>
        /// Collects [current, target] skill-level pairs: one for each synthesised skill from Skill1
        /// through Skill3, each targeting levelFCMatch.skillLevel, then possibly one for the weapon
        /// power skill targeting equipSkillLevel. Example: levels 3, 5 and 2 with skillLevel 8 give
        /// [3,8,5,8,2,8] before any weapon pair.
        /// </summary>
        private static List<int> _CalcalateSkillEquilibrium(
            LevelFCMatchTemplate levelFCMatch,
            PlayerInfo playerInfo)
        {
            List<int> equilibrium = new List<int>();

            for (SynthSkillType i = SynthSkillType.Skill1; i <= SynthSkillType.Skill3; i++)
            {
                int level = playerInfo.SkillSynthesizer.GetSynthSkillLevel(i);
                equilibrium.Add(level); equilibrium.Add(levelFCMatch.skillLevel);
            }


            // When the equipped weapon's template is not a WeaponItemTemplate, the career's
            // default weapon template decides whether a weapon pair is considered at all.
            WeaponItemTemplate template = playerInfo.GetEquip(EquipLocation.Weapon).GetTemplate() as WeaponItemTemplate;
            if (template == null)
            {
                PlayerTemplate t = PlayerTemplate.GetCareerTemplate(playerInfo.Career);
                if (t != null)
                    template = ItemBaseTemplate.GetTemplate(t.default_weapon) as WeaponItemTemplate;
            }

            if (template != null)
            {
                // The level always comes from the equipped item, so with only a default template
                // and no WeaponItem in the slot, no weapon pair is added.
                WeaponItem item = playerInfo.GetEquip(EquipLocation.Weapon).GetEquipItem() as WeaponItem;
                if (item != null)
                {
                    equilibrium.Add(item.GetWeaponPowerSkillLevel()); equilibrium.Add(levelFCMatch.equipSkillLevel);
                }
            }

            return equilibrium;
        }
        #endregion

        #region GUILD_ROB_BATTLE
        /// <summary>
        /// Guild-rob preload. The host's assets are gathered piece by piece (model web nodes, gfx
        /// web nodes and skill subsidiaries) instead of through CharacterPreLoader. The stage loads
        /// with Normal difficulty and battle level 0, and the other players' assets are preloaded
        /// last.
        /// </summary>
        public static void startLoadGuildRob(WebNodePreloader preloader, int stageID)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            player.CollectModelWebNodes(preloader);
            player.CollectGfxWebNodes(preloader, 0, true);
            StagePreLoader.PreLoadSkillSubsidiary(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
                ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Normal,
                    0,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the guild-rob battle.
        /// </summary>
        public static void finishedLoadGuildRob()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// Guild-rob teardown: suppression is cleared before finalizeBattle destroys the stage,
        /// then the battle UI is destroyed and the effects are stopped.
        /// </summary>
        public static void startUnloadGuildRob()
        {
            _ClearPowerSuppress();

            finalizeBattle(true);
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the guild-rob teardown.
        /// </summary>
        public static void finishedUnloadGuildRob()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Countdown phase: host input, joystick, skill buttons and energy UI are switched off
        /// while the controllers stay loaded.
        /// </summary>
        public static void startGuildRobCountDown()
        {
            HostPlayerController.SetEnable(false);
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();
        }

        /// <summary>
        /// Gives input back and shows the combat UI, binding skill buttons and energy UI to the
        /// host. Pet HP bars are turned on, as in the arena.
        /// </summary>
        public static void startGuildRobBattle()
        {
            HostPlayerController.SetEnable(true);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
        }

        /// <summary>
        /// Like SetArenaPowerSuppress, but the opponent's power is first multiplied by otherRate.
        /// For example, a host at 9000 against 6000 with otherRate 1.5 gives 9000 / 9000 = 1.0. The
        /// arena suppression type is reused for this mode.
        /// </summary>
        public static void SetGuildRobPowerSuppress(int otherPlayerID, float otherRate = 1.0f)
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            Player otherPlayer = PlayerManager.Instance.GetPlayer(otherPlayerID);

            float otherPower = otherPlayer.GetPlayerInfo().CombatPower * otherRate;
            if (otherPower < 1)
            {
                otherPower = 1;
            }
            float powerRate = hostPlayer.GetPlayerInfo().CombatPower / otherPower;

            stage.powerSuppressTemplate = PowerSuppressTemplate.GetPowerSuppressTemplate(
                PowerSuppressType.PowerSuppressArena,
                hostPlayer.Level,
                powerRate);
        }

        /// <summary>
        /// Adds hpRate to the HP pool's MaxRelative, then sets the current HP to the Max read
        /// through health. Because the rate is added rather than assigned, repeated calls stack.
        /// </summary>
        public static void SetInspireEffect(Player player, float hpRate)
        {
            RangeAttributeVariable health = player.GetCharacterData().HealthPoint;
            player.GetCharacterData().HealthPoint.MaxRelative += hpRate;
            player.GetCharacterData().HealthPoint.Value = health.Max;
        }

        /// <summary>
        /// Ends guild-rob combat: input off, statistics stopped, combat UI and pet HP bars hidden,
        /// with the controllers kept until startUnloadGuildRob.
        /// </summary>
        public static void finishedGuildRobBattle()
        {
            HostPlayerController.SetEnable(false);
            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = false;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }
        #endregion

        #region GUILD_TOWER_BATTLE
        /// <summary>
        /// Passes the stage to Game.RequestEnterGuildTower.
        /// </summary>
        public static void requestEnterGuildTower(int stageID)
        {
            Game.Instance.RequestEnterGuildTower(stageID);
        }

        /// <summary>
        /// Guild-tower preload. Besides the usual arena set, it loads the fight controller and the
        /// fight chat, both hidden. The stage uses Random difficulty and battle level 0.
        /// </summary>
        public static void startLoadGuildTower(WebNodePreloader preloader, int stageID)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
                ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIFightController>(
                controller => controller.Visible = false
            ));

            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, preloader);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Random,
                    0,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the guild-tower battle.
        /// </summary>
        public static void finishedLoadGuildTower()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// Guild-tower teardown. It also destroys the fight controller and the fight chat that this
        /// mode's loader added. showLoading decides whether the loading screen is shown before the
        /// effects are stopped.
        /// </summary>
        public static void startUnloadGuildTower(bool showLoading = true)
        {
            _ClearPowerSuppress();

            finalizeBattle(true);
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();
            UIControllerManager.Instance.DestroyController<UIFightController>();

            GameUIControllerManager.Instance.DestroyController("UIFightChatController");

            if (showLoading)
            {
                UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = true;
            }

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the guild-tower teardown.
        /// </summary>
        public static void finishedUnloadGuildTower()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Gives input back, shows the combat UI and fight controller, switches chat bubbles to
        /// in-battle and shows the fight chat. Pet HP bars are not turned on in this mode.
        /// </summary>
        public static void startGuildTowerBattle()
        {
            HostPlayerController.SetEnable(true);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            UIControllerManager.Instance.GetController<UIFightController>().Visible = true;

            // The bubble type is set before the chat is shown, so the chat opens in in-battle
            // mode.
            ChatManager.Instance.CurChatBubbleType = ChatManager.ChatBubbleType.InBattle;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", true, null);


            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
        }

        /// <summary>
        /// Ends guild-tower combat. The fight chat is hidden (false) but stays loaded, and
        /// startUnloadGuildTower destroys it.
        /// </summary>
        public static void finishedGuildTowerBattle()
        {
            HostPlayerController.SetEnable(false);
            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;

            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, null);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }
        #endregion

        #region GUILD_WAR_BATTLE
        /// <summary>
        /// Guild-war preload, with the same piecewise host asset collection and Normal difficulty
        /// as guild rob.
        /// </summary>
        public static void startLoadGuildWarBattle(WebNodePreloader preloader, int stageID)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            player.CollectModelWebNodes(preloader);
            player.CollectGfxWebNodes(preloader, 0, true);
            StagePreLoader.PreLoadSkillSubsidiary(player, preloader);


            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
                ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Normal,
                    0,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the guild-war battle.
        /// </summary>
        public static void finishedLoadGuildWarBattle()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// Guild-war teardown: suppression is cleared before the stage is destroyed, then the UI is
        /// destroyed and the effects are stopped.
        /// </summary>
        public static void startUnloadGuildWarBattle()
        {
            _ClearPowerSuppress();

            finalizeBattle(true);
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the guild-war teardown.
        /// </summary>
        public static void finishedUnloadGuildWarBattle()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Countdown phase: input and the combat UI are hidden until startGuildWarBattle.
        /// </summary>
        public static void startGuildWarBattleCountDown()
        {
            HostPlayerController.SetEnable(false);
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();
        }

        /// <summary>
        /// Gives input back, shows the combat UI with pet HP bars, and binds skill buttons and
        /// energy UI to the host.
        /// </summary>
        public static void startGuildWarBattle()
        {
            HostPlayerController.SetEnable(true);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
        }

        /// <summary>
        /// Same calculation as SetGuildRobPowerSuppress: the opponent's power is scaled by
        /// otherRate, floored at 1, divided into the host's power, and mapped with the arena
        /// suppression type.
        /// </summary>
        public static void SetGuildWarBattlePowerSuppress(int otherPlayerID, float otherRate = 1.0f)
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            Player otherPlayer = PlayerManager.Instance.GetPlayer(otherPlayerID);

            float otherPower = otherPlayer.GetPlayerInfo().CombatPower * otherRate;
            if (otherPower < 1)
            {
                otherPower = 1;
            }
            float powerRate = hostPlayer.GetPlayerInfo().CombatPower / otherPower;

            stage.powerSuppressTemplate = PowerSuppressTemplate.GetPowerSuppressTemplate(
                PowerSuppressType.PowerSuppressArena,
                hostPlayer.Level,
                powerRate);
        }

        /// <summary>
        /// Same arithmetic as SetInspireEffect: MaxRelative grows by hpRate and current HP is set
        /// to the Max read through health. Repeated calls stack.
        /// </summary>
        public static void SetFootStoneEffect(Player player, float hpRate)
        {
            RangeAttributeVariable health = player.GetCharacterData().HealthPoint;
            player.GetCharacterData().HealthPoint.MaxRelative += hpRate;
            player.GetCharacterData().HealthPoint.Value = health.Max;
        }

        /// <summary>
        /// Ends guild-war combat: input off, statistics stopped, and the combat UI and pet HP bars
        /// hidden.
        /// </summary>
        public static void finishedGuildWarBattle()
        {
            HostPlayerController.SetEnable(false);
            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().ShowPetHpBar = false;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }
        #endregion

        #region INSTANCE FUNCTION
        /// <summary>
        /// Enters the host's dying phase. It creates a fresh death timer and one-shot event, plays
        /// the death effect for the dead action's length, takes control away from the host, and
        /// hides the fight UI, the fight chat and, when unlocked, the pet panel.
        /// </summary>
        public static void startInstanceDying()
        {
            _deadActionTimer = new Counter(float.PositiveInfinity);

            _oneshotEvent = new GameEventOneshot();

            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            float deadLength = host.GetActionLength(host.GetCharacterData().DeadAction, true);

            // instantiate Effect
            DeadEffect.Instance.Play(true, deadLength);

            // No player is controlled while the death plays; finishedInstanceDying hands control
            // back.
            HostPlayerController.SetHostPlayer(null);

            // The action length is floored at 0.001, so a dead action of length 0 still gives the
            // timer a positive, finite limit.
            _deadActionTimer.Redefine(Mathf.Max(deadLength, 0.001f));

            UIControllerManager.Instance.GetController<UIFightController>().Visible = false;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, null);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }

        /// <summary>
        /// Leaves the dying phase: plays the death effect with false for the revive action's length
        /// and returns control to the host.
        /// </summary>
        public static void finishedInstanceDying()
        {
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            float reviveLength = host.GetActionLength(host.GetCharacterData().ReviveAction, false);

            DeadEffect.Instance.Play(false, reviveLength);

            HostPlayerController.SetHostPlayer(host);
        }

        /// <summary>
        /// Advances the death timer and returns true on the tick where Increase reports the limit
        /// reached. Once IsNotExceed fails, the &amp;&amp; short-circuits and Increase is not
        /// called again. startInstanceDying must have created the timer first.
        /// </summary>
        public static bool tickInstanceDying(float deltaTime)
        {
            if (_deadActionTimer.IsNotExceed() && _deadActionTimer.Increase(deltaTime))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both handlers use the one-shot dispatcher created by startInstanceDying, so they are
        /// valid only after it. Revive failure goes through FireEvent, while death goes through
        /// FireEventOneshot.
        /// </summary>
        public static void onReviveFailed()
        {
            _oneshotEvent.FireEvent(GameEvents.HostPlayerReviveFaild, GameEventManager.Usage.Immediate);
        }

        public static void onDead()
        {
            _oneshotEvent.FireEventOneshot(GameEvents.HostPlayerDead, GameEventManager.Usage.Immediate);
        }

        /// <summary>
        /// Instance preload. It follows the activity load and adds host pet 0's assets, the pet
        /// panel when unlocked, the gain-hint UI and the other battle players' assets. It also
        /// tells the loading screen the stage and difficulty and keeps only this stage's
        /// multi-stage loot.
        /// </summary>
        public static void startLoadInstance(WebNodePreloader preloader, EnterBattleParameter parameter)
        {
            LoadStageUtility.LoadDropItem(preloader, parameter.stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    parameter.stageID,
                    (LevelDifficulty)parameter.levelDifficulty,
                    parameter.battleLevel,
                    parameter.affixes),
                null));

            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(true);
            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            HostPet host = PetManager.Instance.GetHostPet(0);
            CharacterPreLoader.CollectCharacterPreLoad(host, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UIFightController>(
                controller => controller.Visible = false
            ));

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
           ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIGainHintController>(
                controller => controller.Visible = false
            ));

            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, preloader);

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);

            UIControllerManager.Instance.GetController<UILoadingControllerEx>().SetStageIDandDifficulty(parameter.stageID, parameter.levelDifficulty);
            GameLootManager.Instance.ClearMultiStageLootDatasExcept(parameter.stageID);
        }

        /// <summary>
        /// Hides the loading screen and builds the instance battle.
        /// </summary>
        public static void finishedLoadInstance()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// Instance teardown. dontClearLoot keeps the multi-stage loot, isShowLoading sets the
        /// loading screen's visibility, and isDestoryChatInBattle = false leaves the fight chat
        /// alive through the unload. The task communication controller is destroyed regardless.
        /// Suppression is cleared first, while the stage still exists.
        /// </summary>
        public static void startUnloadInstance(bool dontClearLoot = false, bool isShowLoading = true, bool isDestoryChatInBattle =true)
        {
            _ClearPowerSuppress();

            UIControllerManager.Instance.DestroyController<UIFightController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();

            UIControllerManager.Instance.DestroyController<UIGainHintController>();
            UIControllerManager.Instance.DestroyController<UIReviveController>();


            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = isShowLoading;

            if(isDestoryChatInBattle)
                GameUIControllerManager.Instance.DestroyController("UIFightChatController");
            GameUIControllerManager.Instance.DestroyController("UIFightTaskCommunicationController");

            finalizeBattle(/*clearLoot*/!dontClearLoot);

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the instance teardown.
        /// </summary>
        public static void finishedUnloadInstance()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Starts instance combat. It shows the joystick, fight UI, pet panel (when unlocked),
        /// skill buttons, energy UI, headboards, text and chat, then sets instance power
        /// suppression, and finally has Game apply its mementos once the UI is in place.
        /// </summary>
        public static void startInstanceBattle()
        {
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UIFightController>().Visible = true;

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            ChatManager.Instance.CurChatBubbleType = ChatManager.ChatBubbleType.InBattle;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", true, null);
            _SetInstancePowerSuppress();

            Game.Instance.ApplyMementos();
        }

        /// <summary>
        /// Stage types 100, 6, 14, 8, 500 and 400 get no suppression template. Any other instance
        /// uses the template's recommendedLevel, floored at 1, as the power the host is measured
        /// against.
        /// </summary>
        private static void _SetInstancePowerSuppress()
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            
            int stageType = stage.ClientStageTemplate.type;
            if (stageType == 100 || stageType == 6
                         || stageType == 14 || stageType == 8 
                         || stageType == 500 || stageType == 400)
            {
                
                stage.powerSuppressTemplate = null;
                return;
            }

            float recommendedPower = stage.ClientStageTemplate.recommendedLevel;
            if (recommendedPower < 1)
            {
                recommendedPower = 1;
            }

            SetBattlePowerSuppress(recommendedPower);
        }

        /// <summary>
        /// Sets instance suppression from the host's combat power divided by needPower. A needPower
        /// below 1 uses a rate of exactly 1 instead of dividing. For example, needPower 0 gives 1,
        /// while a host at 15000 against 10000 gives 1.5.
        /// </summary>
        public static void SetBattlePowerSuppress(float needPower)
        {
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            float powerRate;
            if (needPower < 1)
            {
                powerRate = 1;
            }
            else
            {
                powerRate = hostPlayer.GetPlayerInfo().CombatPower / needPower;
            }
            
            stage.powerSuppressTemplate = PowerSuppressTemplate.GetPowerSuppressTemplate(
                PowerSuppressType.PowerSuppressInstance,
                hostPlayer.Level,
                powerRate);
        }

        /// <summary>
        /// Removes any suppression template from the current stage, and does nothing when no
        /// ClientStage is current. The unload paths call it before finalizeBattle, because
        /// finalizeBattle destroys the stage.
        /// </summary>
        public static void _ClearPowerSuppress()
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            if (stage != null)
            {
                stage.powerSuppressTemplate = null;
            }
        }

        /// <summary>
        /// Ends instance combat: statistics stop and the joystick, headboards, energy UI and damage
        /// numbers are hidden. The fight UI, chat and skill buttons stay up until the result state
        /// or a balance request hides them.
        /// </summary>
        public static void finishedInstanceBattle()
        {
            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIEnergyController.HideAll();
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;

            GameUIControllerManager.Instance.DestroyController("UIFightTaskCommunicationController");
        }

        /// <summary>
        /// Starts the revive state and returns its duration, which is twice the revive length. The
        /// revive length is the revive action's length, or the character's ReviveTime when the
        /// action has none. The pre-revive skill delay is the configured delay capped at that
        /// length; for example, a delay of 2 with a 1.5 s revive gives a 1.5 s delay and a return
        /// value of 3.0.
        /// </summary>
        public static float startReviveState()
        {
            UIControllerManager.Instance.GetController<UIFightController>().Visible = true;


            ChatManager.Instance.CurChatBubbleType = ChatManager.ChatBubbleType.InBattle;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", true, null);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }

            _host = PlayerManager.Instance.GetHostPlayer();

            StageUnits.HostPlayerUnit playerUnit = GameStageUnitManager.Instance.HostPlayer;
            // With battle sync enabled the revive goes through BattleSyncManager; otherwise the
            // unit's ImBack is called directly.
            if (BattleSyncManager.Instance.GetEnable())
            {
                BattleSyncManager.Instance.RevivePlayerUnit(playerUnit);
            }
            else
            {
                playerUnit.ImBack();
            }

            // Attached before HostPlayerRevive fires, and removed by finishedReviveState from the
            // same cached _host.
            _host.OnRebuildCharacterData += _onReviveFinished;

            GameEventManager.Instance.FireEvent(GameEvents.HostPlayerRevive, GameEventManager.Usage.Immediate);

            float reviveLength = _host.GetActionLength(_host.GetCharacterData().ReviveAction, false);
            if (reviveLength <= 0)
            {
                reviveLength = _host.GetCharacterData().ReviveTime;
            }

            float skillDelayInterval = 0.0f;
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
            // Without a ClientConfig the delay stays 0, and both revive skills are then skipped as
            // well.
            if (config != null)
            {
                skillDelayInterval = Mathf.Min(config.reviveSkill.skillDelay, reviveLength);
            }
            _skillDelay.Redefine(skillDelayInterval);
            _skillCasted = false;

            return reviveLength * 2.0f;
        }

        /// <summary>
        /// Detaches the after-revive handler and returns control to the host that startReviveState
        /// cached.
        /// </summary>
        public static void finishedReviveState()
        {
            _host.OnRebuildCharacterData -= _onReviveFinished;

            HostPlayerController.SetHostPlayer(_host);
        }

        /// <summary>
        /// Once the delay has elapsed, casts the configured pre-revive skill if its ID is positive
        /// and marks it done so later ticks skip it. The timer is advanced after the check, so each
        /// check sees only the time accumulated up to the previous tick.
        /// </summary>
        public static void tickReviveState(float deltaTime)
        {
            if (_skillDelay.IsExceed() && !_skillCasted)
            {
                ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
                if (config != null)
                {
                    int beforSkillID = config.reviveSkill.beforReiveSkill;
                    if (beforSkillID > 0)
                    {
                        _host.GetSkillProcessor().CreateSkill(beforSkillID);
                        _host.CastSkill(beforSkillID);
                    }
                }

                _skillCasted = true;
            }

            _skillDelay.Increase(deltaTime);
        }

        /// <summary>
        /// Runs on every rebuild of the host's character data while it is attached, and casts the
        /// after-revive skill each time when its ID is positive.
        /// </summary>
        private static void _onReviveFinished(Character.Character player)
        {
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
            if (config != null)
            {
                int afterSkillID = config.reviveSkill.afterReviveSkill;
                if (afterSkillID > 0)
                {
                    _host.GetSkillProcessor().CreateSkill(afterSkillID);
                    _host.CastSkill(afterSkillID);
                }
            }
        }

        /// <summary>
        /// Sets up the instance result state. For ID 7, a failed grade simply runs a 3 s total
        /// timer. A success plays the boss-death and award effects, kills all monsters, stops the
        /// host from receiving skill effects, and starts a 1 s camera-pull timer and a 2.5 s total
        /// timer. Any other ID marks the award complete at once, so tickInstanceBattleResult
        /// returns true on its first call.
        /// </summary>
        public static void startInstanceBattleResult(int ID)
        {
            awardCompleted = _stageFailed = false;
            _totalTimer = new Counter(float.PositiveInfinity);
            _cameraPullEffectTimer = new Counter(float.PositiveInfinity);

            UIFightController fightUI = GameUIControllerManager.Instance.GetController<UIFightController>();
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, null);
            GameUIControllerManager.Instance.DestroyController("UIFightTaskCommunicationController");

            fightUI.DisablePauseButton();
            // The balance handler stays subscribed until finishedInstanceBattleResult unsubscribes
            // it.
            GameEventManager.Instance.SubscribeEvent(GameEvents.OnRequestBalance, _balanceRequested);

            switch (ID)
            {
                case 7:
                    _stageFailed = GameStageManager.Instance.CurrentStageData.Grade == LevelGradeType.Faild;
                    if (_stageFailed)
                    {
                        _totalTimer.Redefine(3.0f);
                    }
                    else
                    {
                        // instantiate Effect
                        BossDeadEffect.Instance.Play(true, 2.5f);
                        killAllMonsters();
                        var playerUnit = GameStageUnitManager.Instance.HostPlayer;
                        // The host ignores skill effects during the success sequence;
                        // finishedInstanceBattleResult turns this back on.
                        playerUnit.ClientCharacter.ReceiveSkillEffect = false;
                        AwardEffect.Instance.Play(true, 1f);
                        _cameraPullEffectTimer.Redefine(1f);

                        // Mathf.Max(1f, 2.5f) evaluates to 2.5, so the total timer always outlasts
                        // the first 1 s camera pull.
                        _totalTimer.Redefine(Mathf.Max(1f, 2.5f));
                    }
                    break;
                default:
                    awardCompleted = true;
                    break;
            }
        }

        /// <summary>
        /// Undoes the result setup: unsubscribes the balance handler, ends forced monster death,
        /// restores skill-effect reception on the host if its unit and character still exist, and
        /// clears lastHelpPlayerInfo.
        /// </summary>
        public static void finishedInstanceBattleResult()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.OnRequestBalance, _balanceRequested);

            stopKillingMonsters();

            StageUnits.HostPlayerUnit playerUnit = GameStageUnitManager.Instance.HostPlayer;
            if (playerUnit != null && playerUnit.ClientCharacter != null)
            {
                playerUnit.ClientCharacter.ReceiveSkillEffect = true;
            }

            lastHelpPlayerInfo = null;
        }

        /// <summary>
        /// Stores the given positions on the current stage data.
        /// </summary>
        public static void startMapHouseTeamBattleResult(int ID, List<int> sendPoss)
        {
            GameStageManager.Instance.CurrentStageData.SendPoss = sendPoss;
        }

        public static void finishedMapHouseTeamBattleResult()
        {
        }

        /// <summary>
        /// Result setup variant that plays the stage template's completion animation at the
        /// configured position and rotation and returns the animation control to the caller. The
        /// flags, timers, pause button and balance subscription are set up as in
        /// startInstanceBattleResult, but no effects are played and no timers are redefined.
        /// </summary>
        public static LuaAnimControl startInstanceBattleResultAndPlayAnim()
        {
            awardCompleted = _stageFailed = false;
            _totalTimer = new Counter(float.PositiveInfinity);
            _cameraPullEffectTimer = new Counter(float.PositiveInfinity);

            UIFightController fightUI = GameUIControllerManager.Instance.GetController<UIFightController>();
            fightUI.DisablePauseButton();
            GameEventManager.Instance.SubscribeEvent(GameEvents.OnRequestBalance, _balanceRequested);

            _stageFailed = GameStageManager.Instance.CurrentStageData.Grade == LevelGradeType.Faild;

            LuaAnimControl animControl = new LuaAnimControl();
            int animID = GameStageManager.Instance.CurrentStageData.ClientStageTemplate.completedAnimationID;
            Vector3 position = GameStageManager.Instance.CurrentStageData.ClientStageTemplate.completedAnimationPosition;
            Vector3 rotation = GameStageManager.Instance.CurrentStageData.ClientStageTemplate.completedAnimationRotation;
            animControl.Play(animID, position, rotation);

            //  if stage animation is Once, record stage battled flag
            if (GameStageManager.Instance.CurrentStageData.ClientStageTemplate.animPlayType == AnimPlayType.Once)
            {
                // The flag is saved per role under BattleFinishFlagEntry followed by the template
                // id, with the value 1.
                Client.UserConfig.GameUserConfigManager.Instance.SaveRoleValue(Client.UserConfig.GameUserConfigEntry.BattleFinishFlagEntry +
                    GameStageManager.Instance.CurrentStageData.ClientStageTemplate.id, 1);
            }
            return animControl;
        }

        /// <summary>
        /// After the completion animation, fires the camera-effect-finished event with the stored
        /// failure flag. While reconnecting, it stops the reconnect instead and fires nothing.
        /// </summary>
        public static void finishedBattleResultAnim()
        {
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();

            if (GameLanraRelManager.Instance.GetNetStateType() != LanraRel.NetStateType.Reconnecting)
            {
                GameEventManager.Instance.FireEvent(new BattleResultCameraEffectFinishedEvent(_stageFailed, config.leaveStageCountdown), GameEventManager.Usage.Immediate);
            }
            else
            {
                GameLanraRelManager.Instance.GetNetClient().InputNetStateEvent(NetStateEvent.StopReconnect);
            }
        }

        /// <summary>
        /// Polled each frame in the result state; it returns true only once awardCompleted is set.
        /// While the total timer runs, the camera-pull timer replays the award effect. When the
        /// total timer expires, the boss-death effect is stopped on success and the
        /// camera-effect-finished event is fired (or the reconnect stopped). The return value stays
        /// false until awardCompleted is set.
        /// </summary>
        public static bool tickInstanceBattleResult(float deltaTime)
        {
            if (awardCompleted)
            {
                return true;
            }

            // The pull timer is redefined to 1 s each time it fires, so the pull repeats for as
            // long as the total timer has not run out.
            if (!_totalTimer.IsExceed() && _cameraPullEffectTimer.Increase(deltaTime))
            {
                AwardEffect.Instance.Play(false, 1f);
                _cameraPullEffectTimer.Redefine(1f);
            }

            if (!_totalTimer.IsExceed() && _totalTimer.Increase(deltaTime))
            {
                if (!_stageFailed)
                {
                    BossDeadEffect.Instance.Stop();
                }

                ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();

                if (GameLanraRelManager.Instance.GetNetStateType() != LanraRel.NetStateType.Reconnecting)
                {
                    GameEventManager.Instance.FireEvent(new BattleResultCameraEffectFinishedEvent(_stageFailed, config.leaveStageCountdown), GameEventManager.Usage.Immediate);
                }
                else
                {
                    GameLanraRelManager.Instance.GetNetClient().InputNetStateEvent(NetStateEvent.StopReconnect);
                }
            }

            return false;
        }

        /// <summary>
        /// OnRequestBalance handler. It hides the fight UI, chat, pet panel, skill buttons, energy
        /// UI and scene text. On a failed stage it completes the award at once; on success it stops
        /// the award camera effect and leaves awardCompleted unchanged.
        /// </summary>
        static void _balanceRequested(GameEventArgs args)
        {
            GameUIControllerManager.Instance.GetController<UIFightController>().Visible = false;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, null);
            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                GameUIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }

            GameUIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();
            GameUIControllerManager.Instance.GetController<UISceneTextController>().Visible = false;

            if (_stageFailed)
            {
                awardCompleted = true;
            }
            else
            {
                AwardEffect.Instance.Stop();
            }
        }

        #endregion

        #region LADDER FUNCTION
        /// <summary>
        /// Ladder preload: the host's character assets, NPC headboards, damage numbers and the two
        /// text UIs, plus drop items, the stage with Random difficulty and the other players'
        /// assets.
        /// </summary>
        public static void startLoadLadder(WebNodePreloader preloader, int stageID)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                            controller => controller.Visible = false
             ));
            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Random,
                    0,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// After initBattle gives control to the host, it is released again, so no player is
        /// manually controlled. Ladder units act through the AI loaded by ResetLadderPosition and
        /// the enable switches.
        /// </summary>
        public static void finishedLoadLadder()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
            HostPlayerController.SetHostPlayer(null);
        }

        /// <summary>
        /// Ladder teardown. It re-enables every ladder unit and resets the host's pet auto switch,
        /// then clears suppression, the new-team flags, pending moves, the enemy ID and the enemy
        /// info before finalizing the battle and destroying the UI. After this, a new ladder needs
        /// ResetLadderPosition again to set the enemy.
        /// </summary>
        public static void startUnloadLadder(bool dontClearLoot = false)
        {
            // Runs before finalizeBattle and before _LadderEnemyPlayerId is reset, since it looks
            // up both players' units, which finalizeBattle destroys.
            EnableAllUnit();
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
            playerUnit.ResetPetAutoSwitch();

            _ClearPowerSuppress();

            _hostTeamNew = false;
            _enemyTeamNew = false;
            _ClearMoveHelper();
            _LadderEnemyPlayerId = 0;
            _ladderEnemyInfo = null;

            finalizeBattle(/*clearLoot*/!dontClearLoot);

            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();

            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = true;

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        public static void finishedUnloadLadder()
        {
            Game.UnloadUnusedAssets();
        }

        public static void startLadderCountDown()
        {
        }

        /// <summary>
        /// Ladder combat runs with host input and the joystick off. Skill buttons are shown and
        /// bound to the host, and headboards, damage numbers and text UIs are shown.
        /// </summary>
        public static void startLadderBattle()
        {
            HostPlayerController.SetEnable(false);
            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;

            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;
        }


        /// <summary>
        /// Same arena-type suppression calculation as SetArenaPowerSuppress, against the ladder
        /// opponent.
        /// </summary>
        public static void SetLadderPowerSuppress(int otherPlayerID)
        {
            ClientStage stage = gameStageManager.CurrentStage as ClientStage;
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            Player otherPlayer = PlayerManager.Instance.GetPlayer(otherPlayerID);

            float otherPower = otherPlayer.GetPlayerInfo().CombatPower;
            if (otherPower < 1)
            {
                otherPower = 1;
            }
            float powerRate = hostPlayer.GetPlayerInfo().CombatPower / otherPower;

            stage.powerSuppressTemplate = PowerSuppressTemplate.GetPowerSuppressTemplate(
                PowerSuppressType.PowerSuppressArena,
                hostPlayer.Level,
                powerRate);
        }

        /// <summary>
        /// Ends the ladder: clears the host's camp indicator and syncs it to its pets and monsters,
        /// detaches the rebuild handlers, disables input, drops pending moves, stops statistics and
        /// hides the combat UI.
        /// </summary>
        public static void finishedLadderBattle()
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.SwitchCampIndicator(CampIndicator.None, true);
            player.SyncPetsCampIndicator(true);
            player.SyncMonsterCampIndicator(true);

            // Runs while _LadderEnemyPlayerId still names the enemy; if the enemy cannot be found,
            // neither handler is removed.
            _LadderRemoveOnRebuildHandler();

            HostPlayerController.SetEnable(false);

            _ClearMoveHelper();

            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;
        }
        /// <summary>
        /// Maps a career to its ladder AI ID from LadderPlayerAI. Any other career gives -1, the
        /// same value the disable paths pass to LoadAI.
        /// </summary>
        private static int _GetLadderPlayerAI(Player player)
        {
            int AI = 0;
            switch (player.Career)
            {
                case CareerType.Emberblade:
                    AI = (int)LadderPlayerAI.AIEmberblade;
                    break;
                case CareerType.Kitsune:
                    AI = (int)LadderPlayerAI.AIKitsune;
                    break;
                case CareerType.Engineer:
                    AI = (int)LadderPlayerAI.AIEngineer;
                    break;
                case CareerType.Doll:
                    AI = (int)LadderPlayerAI.AIDoll;
                    break;
                default:
                    AI = -1;
                    break;
            }
            return AI;
        }

        /// <summary>
        /// Rebuild handler for the host and the ladder enemy. After a rebuild, the player's living
        /// summoned monsters are switched on when the player's camp is anything but White, taking
        /// Blue or Red depending on whether the player is the host.
        /// </summary>
        private static void _HandleOnRebuildCharacterData(Client.Character.Character obj)
        {
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(obj.GetCharacterData().ID);
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            bool isHost = host == obj;
            _SwitchMonsterEnableByPlayer(playerUnit, obj.Camp != EffectCampType.White, isHost);
        }

        /// <summary>
        /// Puts a ladder player in or out of the fight. Enabled: camp Blue for the host or Red for
        /// the enemy, visible to AI, receiving skill effects, with the career AI loaded. Disabled:
        /// camp White, hidden from AI, ignoring skill effects, passive skills stopped and AI -1.
        /// The player's living monsters then get the same state.
        /// </summary>
        private static void _SwitchPlayerEnable(PlayerUnit pu, bool enable, bool isHost)
        {
            AIHelper.GetCharacter(pu).Camp = enable ? (isHost ? EffectCampType.Blue : EffectCampType.Red) : EffectCampType.White;
            pu.InvisibleFromAI = !enable;
            pu.ClientCharacter.ReceiveSkillEffect = enable;
            if (!enable)
            {
                pu.ClientCharacter.GetSkillProcessor().StopAllPassiveSkills();
            }
            pu.LoadAI(enable ?
                _GetLadderPlayerAI(AIHelper.GetCharacter(pu) as Player) : -1);
            _SwitchMonsterEnableByPlayer(pu, enable, isHost);
        }


        /// <summary>
        /// Pet version of the switch: the same camp, AI-visibility and skill-effect rules, plus
        /// Freeze while disabled. The pet's AI is not reloaded.
        /// </summary>
        private static void _SwitchPetEnable(PetUnit pu, bool enable, bool isHost)
        {
            AIHelper.GetCharacter(pu).Camp = enable ? (isHost ? EffectCampType.Blue : EffectCampType.Red) : EffectCampType.White;
            pu.InvisibleFromAI = !enable;
            AIHelper.GetCharacter(pu).ReceiveSkillEffect = enable;
            pu.Freeze = !enable;
            if (!enable)
            {
                pu.ClientCharacter.GetSkillProcessor().StopAllPassiveSkills();
            }
        }

        /// <summary>
        /// Monster version: enabled monsters reload their NPC template's AI, and disabled ones get
        /// AI -1 and have their passive skills stopped.
        /// </summary>
        private static void _SwitchMonsterEnable(Monster monster, bool enable, bool isHost)
        {
            AIHelper.GetCharacter(monster).Camp = enable ? (isHost ? EffectCampType.Blue : EffectCampType.Red) : EffectCampType.White;
            monster.InvisibleFromAI = !enable;
            AIHelper.GetCharacter(monster).ReceiveSkillEffect = enable;
            monster.LoadAI(enable ? monster.NPCTemplate.attribute.AI : -1);
            if (!enable)
            {
                monster.ClientCharacter.GetSkillProcessor().StopAllPassiveSkills();
            }
        }

        /// <summary>
        /// Applies the monster switch to each living monster whose master is playerUnit. The
        /// callback returns true for every object visited.
        /// </summary>
        private static void _SwitchMonsterEnableByPlayer(PlayerUnit playerUnit, bool enable, bool isHost)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(
                new List<int> { ObjectTypeDefine.monsterObjectType },
                transformObject =>
                {
                    Monster monster = transformObject as Monster;
                    if (monster.ObjectData.objectType == ObjectTypeDefine.monsterObjectType
                        && monster.GetMaster() == playerUnit
                        && !AIHelper.GetCharacter(monster).IsDead())
                    {
                        _SwitchMonsterEnable(monster, enable, isHost);
                    }
                    return true;
                });
        }

        /// <summary>
        /// Moves a stage unit to birth point index of the current stage template and turns it to
        /// that point's orientation. index must lie within PlayerBirthPoints.
        /// </summary>
        private static void _SetUnitPosition(StageUnit su, int index)
        {
            ClientStage currentClientStage = gameStageManager.CurrentClientStage;
            StageTemplate template = currentClientStage.template;
            PlayerBirthPointMetadata bp = template.PlayerBirthPoints[index];

            AIHelper.GetCharacter(su).SetPosition(bp.position);
            AIHelper.GetCharacter(su).SetRotation(Quaternion.Euler(bp.orientation));
        }

        /// <summary>
        /// Resolves the host, or with isHost false the player named by _LadderEnemyPlayerId, and
        /// reports that side's current team. ResetLadderPosition must have set the enemy ID first.
        /// </summary>
        public static int LadderGetCurTeam(bool isHost)
        {
            if (isHost)
            {
                var host = PlayerManager.Instance.GetHostPlayer();
                var pu = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                return _LadderGetCurTeam(pu);
            }
            else
            {
                var enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
                var pu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
                return _LadderGetCurTeam(pu);
            }
        }

        /// <summary>
        /// Finds a side's fighting team by scanning pet rows 0–2, slots 0 and 1; the first row with
        /// an existing, active pet is returned. If none is found, an active player gives
        /// LADDER_PLAYER_TRIGGER_INDICATOR, and otherwise -1. Example: with row 0 all down and row
        /// 1 slot 1 active, it returns 1 even though the player is active.
        /// </summary>
        private static int _LadderGetCurTeam(PlayerUnit pu)
        {
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 2; ++j)
                {
                    if (pu.pit.IsPetExist(i, j))
                    {
                        PetUnit petUnit = pu.pit.GetPetUnit(i, j);
                        if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                        {
                            return i;
                        }
                    }
                }
            }

            if (AIHelper.GetCharacter(pu).IsActive())
            {
                // This value is 3, one past the last pet row, so callers can tell
                // "row 2 is fighting" apart from "the player is fighting" from this value alone.
                return LADDER_PLAYER_TRIGGER_INDICATOR;
            }

            return -1;
        }

        /// <summary>
        /// Enables only the current team on both sides, then rebuilds the character data of any
        /// side flagged as new. Player rebuilds in turn refresh the monsters through the rebuild
        /// handlers.
        /// </summary>
        public static void ResetLadderUnitEnable()
        {
            _ResetLadderUnitEnable(true);
            _ResetLadderUnitEnable(false, false);

            _LadderRebuildCharacter();
        }

        /// <summary>
        /// Enables the active pets of the side's current team and disables every other active pet;
        /// the player is enabled only when the current team is the player itself. disableAll runs
        /// the same loop with everything off, so each unit's disabled state is set explicitly.
        /// Inactive pets are left untouched.
        /// </summary>
        private static void _ResetLadderUnitEnable(bool isHost, bool disableAll = false)
        {
            Player player = null;
            if (isHost)
            {
                player = PlayerManager.Instance.GetHostPlayer();
            }
            else
            {
                player = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            }

            var pu = PlayerUnitTools.GetPlayerUnit(player.GetCharacterData().ID);
            int curTeam = _LadderGetCurTeam(pu);

            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 2; ++j)
                {
                    if (pu.pit.IsPetExist(i, j))
                    {
                        PetUnit petUnit = pu.pit.GetPetUnit(i, j);
                        if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                        {
                            if (curTeam == i)
                            {
                                _SwitchPetEnable(petUnit, !disableAll, isHost);
                            }
                            else
                            {
                                _SwitchPetEnable(petUnit, false, isHost);
                            }
                        }
                    }
                }
            }
            // For example, a current team of 1 leaves the player disabled, while
            // LADDER_PLAYER_TRIGGER_INDICATOR enables it unless disableAll is set.
            _SwitchPlayerEnable(pu, curTeam == LADDER_PLAYER_TRIGGER_INDICATOR && !disableAll, isHost);
        }

        /// <summary>
        /// Switches every active pet, the player and the player's monsters of one side back on. A
        /// missing player, missing character data or missing unit ends it early without changes.
        /// Ladder unload uses this so no unit stays frozen or neutral.
        /// </summary>
        private static void _EnableLadderUnit(bool isHost)
        {
            Player player = null;
            if (isHost)
            {
                player = PlayerManager.Instance.GetHostPlayer();
            }
            else
            {
                player = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            }

            if (player == null || player.GetCharacterData() == null)
            {
                return;
            }

            PlayerUnit pu = PlayerUnitTools.GetPlayerUnit(player.GetCharacterData().ID);

            if (pu == null)
            {
                return;
            }

            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 2; ++j)
                {
                    if (pu.pit.IsPetExist(i, j))
                    {
                        PetUnit petUnit = pu.pit.GetPetUnit(i, j);
                        if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                        {
                            _SwitchPetEnable(petUnit, true, isHost);
                        }
                    }
                }
            }

            _SwitchPlayerEnable(pu, true, isHost);
            _SwitchMonsterEnableByPlayer(pu, true, isHost);
        }

        /// <summary>
        /// Host side first, then the enemy.
        /// </summary>
        public static void EnableAllUnit()
        {
            _EnableLadderUnit(true);
            _EnableLadderUnit(false);
        }

        /// <summary>
        /// Turns every ladder unit on both sides off while keeping each side's current-team
        /// calculation; ResetLadderUnitEnable switches the current teams back on.
        /// </summary>
        public static void DisableAllUnit()
        {
            _ResetLadderUnitEnable(true, true);
            _ResetLadderUnitEnable(false, true);
        }


        /// <summary>
        /// Attaches _HandleOnRebuildCharacterData to both players, but only when both exist.
        /// _LadderRemoveOnRebuildHandler mirrors this with the same both-or-neither rule.
        /// </summary>
        private static void _LadderAddOnRebuildHandler()
        {
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            Player enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            if (host != null && enemyPlayer != null)
            {
                host.OnRebuildCharacterData += _HandleOnRebuildCharacterData;
                enemyPlayer.OnRebuildCharacterData += _HandleOnRebuildCharacterData;
            }
        }

        /// <summary>
        /// Detaches the rebuild handler from both players, and does nothing if either one is
        /// missing.
        /// </summary>
        public static void _LadderRemoveOnRebuildHandler()
        {
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            Player enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            if (host != null && enemyPlayer != null)
            {
                host.OnRebuildCharacterData -= _HandleOnRebuildCharacterData;
                enemyPlayer.OnRebuildCharacterData -= _HandleOnRebuildCharacterData;
            }
        }

        /// <summary>
        /// Sets up a ladder match against enemyPlayerID. With a current stage, both players lose
        /// pet auto switching, get their career AI and gain effect resistance, as do all of their
        /// pets. Every unit is then placed on a birth point. After that, AI is unpaused, everything
        /// is disabled, both teams are marked new and the rebuild handlers are attached.
        /// </summary>
        public static void ResetLadderPosition(int enemyPlayerID)
        {
            // Set first, because the enemy lookups below and in every later ladder call go through
            // this ID.
            _LadderEnemyPlayerId = enemyPlayerID;

            ClientStage currentClientStage = gameStageManager.CurrentClientStage;
            if (currentClientStage != null)
            {
                var player = PlayerManager.Instance.GetHostPlayer();
                player.SwitchCampIndicator(CampIndicator.None, true);
                player.SyncPetsCampIndicator(true);
                var pu = PlayerUnitTools.GetPlayerUnit(player.GetCharacterData().ID);
                pu.pit.AutoSwitch = false;
                pu.LoadAI(_GetLadderPlayerAI(player));
                pu.ClientCharacter.AddEffectResistance();

                var enemyPlayer = PlayerManager.Instance.GetPlayer(enemyPlayerID);
                enemyPlayer.SwitchCampIndicator(CampIndicator.Enemy, true);
                enemyPlayer.SyncPetsCampIndicator(true);
                var enemyPu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
                enemyPu.LoadAI(_GetLadderPlayerAI(enemyPlayer));
                enemyPu.ClientCharacter.AddEffectResistance();
                enemyPu.pit.AutoSwitch = false;

                // Both current teams are computed before any unit is switched, so the placement
                // below follows the teams as they stand at setup.
                int curTeam = _LadderGetCurTeam(pu);
                int enemyCurTeam = _LadderGetCurTeam(enemyPu);

                for (int i = 0; i < 3; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        if (pu.pit.IsPetExist(i, j))
                        {
                            PetUnit petUnit = pu.pit.GetPetUnit(i, j);
                            if (petUnit != null)
                            {
                                petUnit.ClientCharacter.AddEffectResistance();
                                if (curTeam == i)
                                {
                                    _SetUnitPosition(petUnit, j);
                                    _SwitchPetEnable(petUnit, true, true);
                                }
                                else
                                {
                                    // Host current-team pets take birth points 0 and 1 by slot;
                                    // other host pets take i·2+j. For example, a row 2, slot 1 pet
                                    // goes to point 5.
                                    _SetUnitPosition(petUnit, i * 2 + j);
                                    _SwitchPetEnable(petUnit, false, true);
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < 3; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        if (enemyPu.pit.IsPetExist(i, j))
                        {
                            PetUnit petUnit = enemyPu.pit.GetPetUnit(i, j);
                            if (petUnit != null)
                            {
                                petUnit.ClientCharacter.AddEffectResistance();
                                if (enemyCurTeam == i)
                                {
                                    // Enemy pets use the host's indices plus 8; for example, an
                                    // enemy pet in row 1, slot 0 that is not on the current team
                                    // goes to 8 + 2 = 10.
                                    _SetUnitPosition(petUnit, 8 + j);
                                    _SwitchPetEnable(petUnit, true, false);
                                }
                                else
                                {
                                    _SetUnitPosition(petUnit, 8 + i * 2 + j);
                                    _SwitchPetEnable(petUnit, false, false);
                                }
                            }
                        }
                    }
                }

                bool curIsPlayer = curTeam == LADDER_PLAYER_TRIGGER_INDICATOR;
                // The host stands at point 7 when the player is the current fighter and at 6
                // otherwise; the enemy player uses 15 and 14.
                if (curIsPlayer)
                {
                    _SetUnitPosition(pu, 7);
                }
                else
                {
                    _SetUnitPosition(pu, 6);
                }
                // Both players start disabled here; DisableAllUnit below also sets every pet off,
                // and ResetLadderUnitEnable enables the current teams.
                _SwitchPlayerEnable(pu, false, true);

                bool enemyCurIsPlayer = enemyCurTeam == LADDER_PLAYER_TRIGGER_INDICATOR;
                if (enemyCurIsPlayer)
                {
                    _SetUnitPosition(enemyPu, 15);
                }
                else
                {
                    _SetUnitPosition(enemyPu, 14);
                }
                _SwitchPlayerEnable(enemyPu, false, false);
            }

            StageUnit.AIPause = false;

            // The new-team flags are set after disabling, so the next ResetLadderUnitEnable
            // rebuilds both opening teams.
            DisableAllUnit();

            _hostTeamNew = true;
            _enemyTeamNew = true;
            _LadderAddOnRebuildHandler();
        }


        /// <summary>
        /// True when a side's fighting team has changed and its character data still needs a
        /// rebuild. _LadderRebuildCharacter consumes and clears it.
        /// </summary>
        private static bool _hostTeamNew = false;
        private static bool _enemyTeamNew = false;


        /// <summary>
        /// Three parallel lists: entry k of each holds one moving character's helper, its target
        /// birth point and its elapsed move time. They are appended together, and _ClearMoveHelper
        /// empties them together.
        /// </summary>
        private static List<MoveHelper> _ladderMoveHelper = new List<MoveHelper>();
        private static List<LadderBirthPositionType> _ladderMoveTarget = new List<LadderBirthPositionType>();
        private static List<float> _ladderMoveTimeout = new List<float>();
        /// <summary>
        /// ID of the ladder opponent, set by ResetLadderPosition and reset to 0 at ladder unload.
        /// </summary>
        private static int _LadderEnemyPlayerId = 0;

        /// <summary>
        /// Queues a walk for character toward target, with elapsed time starting at 0.
        /// TickLadderMoveHelper drives it.
        /// </summary>
        private static void _LadderMoveCharacter(Client.Character.Character character, LadderBirthPositionType target)
        {
            MoveHelper ch = MoveHelper.Create(character);
            _ladderMoveHelper.Add(ch);
            _ladderMoveTarget.Add(target);
            _ladderMoveTimeout.Add(0.0f);
        }

        /// <summary>
        /// Queues the same target for each living monster owned by playerUnit, so summoned monsters
        /// walk along with their master.
        /// </summary>
        private static void _LadderMoveMonsterByPlayer(PlayerUnit playerUnit, LadderBirthPositionType target)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(
                new List<int> { ObjectTypeDefine.monsterObjectType },
                transformObject =>
                {
                    Monster monster = transformObject as Monster;
                    if (monster.ObjectData.objectType == ObjectTypeDefine.monsterObjectType
                        && monster.GetMaster() == playerUnit
                        && !AIHelper.GetCharacter(monster).IsDead())
                    {
                        Client.Character.Character monsterCharacter = AIHelper.GetCharacter(monster);
                        MoveHelper ch = MoveHelper.Create(monsterCharacter);
                        _ladderMoveHelper.Add(ch);
                        _ladderMoveTimeout.Add(0.0f);

                        _ladderMoveTarget.Add(target);
                    }
                    return true;
                });
        }

        /// <summary>
        /// Disposes each queued helper before clearing all three lists, which keeps them the same
        /// length.
        /// </summary>
        private static void _ClearMoveHelper()
        {
            for (int i = 0; i < _ladderMoveHelper.Count; ++i)
            {
                _ladderMoveHelper[i].Dispose();
            }
            _ladderMoveHelper.Clear();
            _ladderMoveTarget.Clear();
            _ladderMoveTimeout.Clear();
        }

        /// <summary>
        /// Returns the vector from a ladder birth point to its counterpart on the other side; a
        /// unit faces along it once it arrives. The six listed types pair host with enemy, and any
        /// other type is paired with Enemy_Pet1_1. The enum value is used directly as a birth point
        /// index.
        /// </summary>
        private static Vector3 _LadderGetOrientation(LadderBirthPositionType type)
        {
            LadderBirthPositionType mirror = LadderBirthPositionType.Enemy_Pet1_1;
            switch (type)
            {
                case LadderBirthPositionType.Host_Pet1_1:
                    mirror = LadderBirthPositionType.Enemy_Pet1_1;
                    break;
                case LadderBirthPositionType.Host_Pet1_2:
                    mirror = LadderBirthPositionType.Enemy_Pet1_2;
                    break;
                case LadderBirthPositionType.Host_Player_Fight:
                    mirror = LadderBirthPositionType.Enemy_Player_Fight;
                    break;
                case LadderBirthPositionType.Enemy_Pet1_1:
                    mirror = LadderBirthPositionType.Host_Pet1_1;
                    break;
                case LadderBirthPositionType.Enemy_Pet1_2:
                    mirror = LadderBirthPositionType.Host_Pet1_2;
                    break;
                case LadderBirthPositionType.Enemy_Player_Fight:
                    mirror = LadderBirthPositionType.Host_Player_Fight;
                    break;
            }

            ClientStage currentClientStage = gameStageManager.CurrentClientStage;
            StageTemplate template = currentClientStage.template;
            PlayerBirthPointMetadata p1 = template.PlayerBirthPoints[(int)type];
            PlayerBirthPointMetadata p2 = template.PlayerBirthPoints[(int)mirror];
            return p2.position - p1.position;
        }

        /// <summary>
        /// Advances queued ladder walks only while a gate pair is open, meaning both gadgets of a
        /// pair are in state 1 as set by LadderTriggerGate(true, …). Each unit that arrives (via
        /// Update with a 0.2 argument) or cannot move is snapped to its birth point, turned toward
        /// the other side and dropped from the queue. When the queue is empty both gates are closed
        /// and it returns true; otherwise it returns false.
        /// </summary>
        public static bool TickLadderMoveHelper(float deltaTime)
        {
            Gadget gadget1 = ClientStageUnitManager.Instance.GetStageUnit(68, 2) as Gadget;
            Gadget gadget2 = ClientStageUnitManager.Instance.GetStageUnit(68, 3) as Gadget;
            Gadget gadget3 = ClientStageUnitManager.Instance.GetStageUnit(68, 4) as Gadget;
            Gadget gadget4 = ClientStageUnitManager.Instance.GetStageUnit(68, 5) as Gadget;
            if ((gadget1.GetCurrentStateID() == 1 && gadget2.GetCurrentStateID() == 1) ||
                (gadget3.GetCurrentStateID() == 1 && gadget4.GetCurrentStateID() == 1))
            {

                // Finished entries are gathered first and removed after the loop, so the indices
                // the loop uses stay stable while it runs.
                List<MoveHelper> removeHelpers = new List<MoveHelper>();
                List<LadderBirthPositionType> removeTargets = new List<LadderBirthPositionType>();
                List<float> removeTimeouts = new List<float>();
                for (int i = 0; i < _ladderMoveHelper.Count; ++i)
                {
                    ClientStage currentClientStage = gameStageManager.CurrentClientStage;
                    StageTemplate template = currentClientStage.template;

                    MoveHelper ch = _ladderMoveHelper[i];
                    PlayerBirthPointMetadata p = template.PlayerBirthPoints[(int)_ladderMoveTarget[i]];

                    _ladderMoveTimeout[i] += deltaTime;
                    if (!AIHelper.CanMove(ch.Actor) || ch.Update(deltaTime, p.position, 0.2f, true))
                    {
                        ch.Actor.SetPosition(p.position);
                        ch.Actor.RotateToH(_LadderGetOrientation(_ladderMoveTarget[i]), 0.2f);
                        ch.Dispose();

                        removeHelpers.Add(ch);
                        removeTargets.Add(_ladderMoveTarget[i]);
                        removeTimeouts.Add(i);
                    }
                }
                for (int i = 0; i < removeHelpers.Count; ++i)
                {
                    _ladderMoveHelper.Remove(removeHelpers[i]);
                }
                for (int i = 0; i < removeTargets.Count; ++i)
                {
                    _ladderMoveTarget.Remove(removeTargets[i]);
                }
                for (int i = 0; i < removeTimeouts.Count; ++i)
                {
                    _ladderMoveTimeout.Remove(i);
                }

                if (_ladderMoveHelper.Count == 0)
                {
                    LadderTriggerGate(false, true);
                    LadderTriggerGate(false, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets one gate pair to state 1 when isOpen is true and 0 otherwise. The left pair is the
        /// two gadgets fetched with keys 2 and 3, and the right pair those fetched with 4 and 5.
        /// </summary>
        public static void LadderTriggerGate(bool isOpen, bool isLeft)
        {
            Gadget gadget1 = ClientStageUnitManager.Instance.GetStageUnit(68, 2) as Gadget;
            Gadget gadget2 = ClientStageUnitManager.Instance.GetStageUnit(68, 3) as Gadget;
            Gadget gadget3 = ClientStageUnitManager.Instance.GetStageUnit(68, 4) as Gadget;
            Gadget gadget4 = ClientStageUnitManager.Instance.GetStageUnit(68, 5) as Gadget;

            if (isLeft)
            {
                gadget1.ChangeState(isOpen ? 1 : 0);
                gadget2.ChangeState(isOpen ? 1 : 0);
            }
            else
            {
                gadget3.ChangeState(isOpen ? 1 : 0);
                gadget4.ChangeState(isOpen ? 1 : 0);
            }
        }

        /// <summary>
        /// Makes each living monster owned by playerUnit commit suicide, so a losing side leaves no
        /// summons behind.
        /// </summary>
        private static void _KillPlayerMonsters(PlayerUnit playerUnit)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(
                new List<int> { ObjectTypeDefine.monsterObjectType },
                transformObject =>
                {
                    Monster monster = transformObject as Monster;
                    if (monster.ObjectData.objectType == ObjectTypeDefine.monsterObjectType
                        && monster.GetMaster() == playerUnit
                        && !AIHelper.GetCharacter(monster).IsDead())
                    {
                        monster.Suicide();
                    }
                    return true;
                });
        }

        /// <summary>
        /// Returns false while the host is active. Otherwise it kills the host's monsters and
        /// checks pet slots 1–6 by single index: any active pet means the host has not lost, and
        /// none gives true. The monsters are killed on every call once the host is inactive,
        /// whatever the result.
        /// </summary>
        public static bool CheckHostLose()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            var pu = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);

            if (host.IsActive())
            {
                return false;
            }

            _KillPlayerMonsters(pu);

            for (int i = 1; i < 7; ++i)
            {
                if (pu.pit.IsPetExist(i))
                {
                    PetUnit petUnit = pu.pit.GetPetUnit(i);
                    if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Enemy counterpart of CheckHostLose. A missing enemy player or unit counts as lost.
        /// </summary>
        public static bool CheckEnemyLose()
        {
            var enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            if (enemyPlayer == null)
                return true;
            var enemyPu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
            if (enemyPu == null)
                return true;

            if (enemyPlayer.IsActive())
            {
                return false;
            }

            _KillPlayerMonsters(enemyPu);

            for (int i = 1; i < 7; ++i)
            {
                if (enemyPu.pit.IsPetExist(i))
                {
                    PetUnit petUnit = enemyPu.pit.GetPetUnit(i);
                    if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Detects team switches against the team numbers the caller last saw. For each side whose
        /// current team is valid and different, pending moves are cleared (once), all units are
        /// disabled, the new team's walks are queued through LadderActiveTeam, that side's gate is
        /// opened and its team is marked new. Example: the host last seen on row 0 and now on row 1
        /// opens the left gate and returns true; a team of -1 never counts as a switch.
        /// </summary>
        public static bool CheckLadderReplace(int hostTeamNum, int enemyTeamNum)
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            var pu = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
            var enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
            var enemyPu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
            int curTeam = _LadderGetCurTeam(pu);
            int enemyCurTeam = _LadderGetCurTeam(enemyPu);

            bool ret = false;
            if (curTeam >= 0 && curTeam != hostTeamNum)
            {
                _ClearMoveHelper();

                ret = true;

                DisableAllUnit();
                LadderActiveTeam(curTeam, true);
                LadderTriggerGate(true, true);

                _hostTeamNew = true;
            }

            if (enemyCurTeam >= 0 && enemyCurTeam != enemyTeamNum)
            {
                if (!ret)
                {
                    _ClearMoveHelper();
                }
                ret = true;

                DisableAllUnit();
                LadderActiveTeam(enemyCurTeam, false);
                LadderTriggerGate(true, false);

                _enemyTeamNew = true;
            }

            return ret;
        }

        /// <summary>
        /// Queues walks to the fight positions for the current team of both sides, with teamIdx
        /// replacing the team of the side chosen by isHost. A player walks to its fight point,
        /// taking its monsters along, only when its team is LADDER_PLAYER_TRIGGER_INDICATOR and it
        /// is active. Active pets of the row walk to Pet1_1 or Pet1_2 by slot. It always returns
        /// true, including when no stage is current.
        /// </summary>
        public static bool LadderActiveTeam(int teamIdx, bool isHost)
        {
            ClientStage currentClientStage = gameStageManager.CurrentClientStage;
            if (currentClientStage != null)
            {
                HostPlayer host = PlayerManager.Instance.GetHostPlayer();
                PlayerUnit pu = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                Player enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
                PlayerUnit enemyPu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
                int curTeam = LadderGetCurTeam(true);
                int enemyCurTeam = LadderGetCurTeam(false);

                if (isHost)
                {
                    curTeam = teamIdx;
                }
                else
                {
                    enemyCurTeam = teamIdx;
                }

                if (curTeam == LADDER_PLAYER_TRIGGER_INDICATOR && host.IsActive())
                {
                    _LadderMoveCharacter(host, LadderBirthPositionType.Host_Player_Fight);
                    _LadderMoveMonsterByPlayer(pu, LadderBirthPositionType.Host_Player_Fight);
                }

                for (int j = 0; j < 2; ++j)
                {
                    if (pu.pit.IsPetExist(curTeam, j))
                    {
                        PetUnit petUnit = pu.pit.GetPetUnit(curTeam, j);
                        if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                        {
                            // The slot index is added to Host_Pet1_1, so slot 0 maps to
                            // Host_Pet1_1 and slot 1 to Host_Pet1_2.
                            _LadderMoveCharacter(AIHelper.GetCharacter(petUnit), (LadderBirthPositionType)((int)LadderBirthPositionType.Host_Pet1_1 + j));
                        }
                    }
                }

                if (enemyCurTeam == LADDER_PLAYER_TRIGGER_INDICATOR && enemyPlayer.IsActive())
                {
                    _LadderMoveCharacter(enemyPlayer, LadderBirthPositionType.Enemy_Player_Fight);
                    _LadderMoveMonsterByPlayer(enemyPu, LadderBirthPositionType.Enemy_Player_Fight);
                }

                for (int j = 0; j < 2; ++j)
                {
                    if (enemyPu.pit.IsPetExist(enemyCurTeam, j))
                    {
                        PetUnit petUnit = enemyPu.pit.GetPetUnit(enemyCurTeam, j);
                        if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                        {
                            _LadderMoveCharacter(AIHelper.GetCharacter(petUnit), (LadderBirthPositionType)((int)LadderBirthPositionType.Enemy_Pet1_1 + j));
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Ladder stat hook that multiplies basic attack by LadderConfig.attack_buff; for example,
        /// 400 × 1.25 = 500. Because it multiplies in place, calling it twice on the same data
        /// compounds the buff.
        /// </summary>
        public static void RebuildLadderData(CharacterData data)
        {
            LadderConfig config = MetadataManager.Instance.GetConfig<LadderConfig>();
            data.AttackPoint.Basic *= config.attack_buff;
        }

        /// <summary>
        /// For each side flagged as new, clears the flag first and then rebuilds the character data
        /// of that side's fighters: the player when it is the current fighter and active, and each
        /// active pet in the current row. Player rebuilds trigger _HandleOnRebuildCharacterData
        /// while it is attached.
        /// </summary>
        private static void _LadderRebuildCharacter()
        {
            ClientStage currentClientStage = gameStageManager.CurrentClientStage;
            if (currentClientStage != null)
            {
                if (_hostTeamNew)
                {
                    _hostTeamNew = false;

                    int curTeam = LadderGetCurTeam(true);
                    HostPlayer host = PlayerManager.Instance.GetHostPlayer();
                    PlayerUnit pu = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                    if (curTeam == LADDER_PLAYER_TRIGGER_INDICATOR && host.IsActive())
                    {
                        host.RebuildCharacterData(true);
                    }
                    for (int j = 0; j < 2; ++j)
                    {
                        if (pu.pit.IsPetExist(curTeam, j))
                        {
                            PetUnit petUnit = pu.pit.GetPetUnit(curTeam, j);
                            if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                            {
                                AIHelper.GetCharacter(petUnit).RebuildCharacterData(true);
                            }
                        }
                    }
                }

                if (_enemyTeamNew)
                {
                    _enemyTeamNew = false;

                    int enemyCurTeam = LadderGetCurTeam(false);
                    Player enemyPlayer = PlayerManager.Instance.GetPlayer(_LadderEnemyPlayerId);
                    PlayerUnit enemyPu = PlayerUnitTools.GetPlayerUnit(enemyPlayer.GetCharacterData().ID);
                    if (enemyCurTeam == LADDER_PLAYER_TRIGGER_INDICATOR && enemyPlayer.IsActive())
                    {
                        enemyPlayer.RebuildCharacterData(true);
                    }
                    for (int j = 0; j < 2; ++j)
                    {
                        if (enemyPu.pit.IsPetExist(enemyCurTeam, j))
                        {
                            PetUnit petUnit = enemyPu.pit.GetPetUnit(enemyCurTeam, j);
                            if (petUnit != null && AIHelper.GetCharacter(petUnit).IsActive())
                            {
                                AIHelper.GetCharacter(petUnit).RebuildCharacterData(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opponent info stored through LadderSetEnemyInfo and returned by LadderGetEnemyInfo;
        /// ladder unload sets it back to null.
        /// </summary>
        private static PlayerInfo _ladderEnemyInfo = null;

        public static void LadderSetEnemyInfo(PlayerInfo info)
        {
            _ladderEnemyInfo = info;
        }

        public static PlayerInfo LadderGetEnemyInfo()
        {
            return _ladderEnemyInfo;
        }
        #endregion


        #region WORLD BOSS
        /// <summary>
        /// World-boss preload, with the same set as guild tower: the usual combat UI plus the fight
        /// controller and fight chat, the pet panel when unlocked, and the stage with Random
        /// difficulty and battle level 0.
        /// </summary>
        public static void startLoadWorldBoss(WebNodePreloader preloader, int stageID)
        {
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.RebuildCharacterData(false);

            CharacterPreLoader.CollectCharacterPreLoad(player, preloader);

            preloader.Add(UIControllerManager.Instance.LoadUI<UISkillButtonController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIEnergyController.LoadUI(player.GetPlayerInfo().Career, false /* visible */));

            preloader.Add(UIControllerManager.Instance.LoadUI<UINpcHeadboardController>(
               controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIHpChangedNumberController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISceneTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UISingleLineTextController>(
                controller => controller.Visible = false
            ));

            preloader.Add(UIControllerManager.Instance.LoadUI<UIFightController>(
                controller => controller.Visible = false
            ));

            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, preloader);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                preloader.Add(UIControllerManager.Instance.LoadUI<UIFightPetController>(
                    controller => controller.Visible = false));
            }

            LoadStageUtility.LoadDropItem(preloader, stageID);
            preloader.AddEx(LoadStageUtility.LoadStage(
                new ClientStageDescriptor(
                    stageID,
                    LevelDifficulty.Random,
                    0,
                    null)));

            SimulatorImpl.Preload(preloader);
            //获取其他玩家的数据并预加载模型
            preloadOtherBattlePlayers(preloader);
        }

        /// <summary>
        /// Hides the loading screen and builds the world-boss battle.
        /// </summary>
        public static void finishedLoadWorldBoss()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
            initBattle();
        }

        /// <summary>
        /// World-boss teardown: clears suppression before finalizeBattle, destroys every battle UI
        /// including the fight controller and fight chat, optionally shows the loading screen and
        /// stops the effects.
        /// </summary>
        public static void startUnloadWorldBoss(bool showLoading = true)
        {
            _ClearPowerSuppress();

            finalizeBattle(true);
            UIControllerManager.Instance.DestroyController<UISkillButtonController>();
            UIEnergyController.DestroyController();
            UIControllerManager.Instance.DestroyController<UINpcHeadboardController>();
            UIControllerManager.Instance.DestroyController<UIHpChangedNumberController>();
            UIControllerManager.Instance.DestroyController<UISceneTextController>();
            UIControllerManager.Instance.DestroyController<UISingleLineTextController>();
            UIControllerManager.Instance.DestroyController<UIFightPetController>();
            UIControllerManager.Instance.DestroyController<UIFightController>();

            GameUIControllerManager.Instance.DestroyController("UIFightChatController");

            if (showLoading)
            {
                UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = true;
            }

            AwardEffect.Instance.Stop();
            DeadEffect.Instance.Stop();
            BossDeadEffect.Instance.Stop();
        }

        /// <summary>
        /// Frees assets left unreferenced after the world-boss teardown.
        /// </summary>
        public static void finishedUnloadWorldBoss()
        {
            Game.UnloadUnusedAssets();
        }

        /// <summary>
        /// Passes rank data to the fight UI only while it is visible; updates that arrive while it
        /// is hidden are dropped, not queued.
        /// </summary>
        public static void updateWorldBossRank(WorldBossRankInfoContainer container)
        {
            UIFightController fightController = UIControllerManager.Instance.GetController<UIFightController>();
            if (fightController.Visible)
            {
                fightController.UpdateWorldBossRank(container);
            }
        }

        /// <summary>
        /// Guild rank counterpart of updateWorldBossRank, with the same visibility rule.
        /// </summary>
        public static void updateWorldBossGuildRank(WorldBossRankInfoContainer container)
        {
            UIFightController fightController = UIControllerManager.Instance.GetController<UIFightController>();
            if (fightController.Visible)
            {
                fightController.UpdateWorldBossGuildRank(container);
            }
        }

        /// <summary>
        /// Starts world-boss combat: input on, combat UI and fight controller shown, chat bubbles
        /// set to in-battle and the fight chat shown, then the world-boss suppression step.
        /// </summary>
        public static void startWorldBossBattle()
        {
            HostPlayerController.SetEnable(true);

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = true;
            UIControllerManager.Instance.GetController<UISkillButtonController>().SetPlayer(PlayerManager.Instance.GetHostPlayer());
            UIEnergyController.SetPlayer(PlayerManager.Instance.GetHostPlayer());

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = true;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = true;
            UIControllerManager.Instance.GetController<UISceneTextController>().Visible = true;
            UIControllerManager.Instance.GetController<UISingleLineTextController>().Visible = true;

            UIControllerManager.Instance.GetController<UIFightController>().Visible = true;

            ChatManager.Instance.CurChatBubbleType = ChatManager.ChatBubbleType.InBattle;
            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", true, null);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = true;
            }

            _SetWorldBossPowerSuppress();
        }

        private static void _SetWorldBossPowerSuppress()
        {
        }

        /// <summary>
        /// Ends world-boss combat: input off, statistics stopped and the combat UI hidden. The
        /// fight chat is hidden but left loaded for startUnloadWorldBoss.
        /// </summary>
        public static void finishedWorldBossBattle()
        {
            HostPlayerController.SetEnable(false);

            GameBattleStatistics.Stop();

            UIControllerManager.Instance.GetController<UIVirtualJoystickController>().Visible = false;
            UIControllerManager.Instance.GetController<UISkillButtonController>().Visible = false;
            UIEnergyController.HideAll();

            UIControllerManager.Instance.GetController<UINpcHeadboardController>().Visible = false;
            UIControllerManager.Instance.GetController<UIHpChangedNumberController>().Visible = false;

            GameUIControllerManager.Instance.LoadOrShowController("UIFightChatController", false, null);

            if (!LuaDelegate.SystemUnlock.CheckSystemLocked("UIArenaPetSkillPanelController", true))
            {
                UIControllerManager.Instance.GetController<UIFightPetController>().Visible = false;
            }
        }

        /// <summary>
        /// Passes stageID to Game.RequestEnterWorldBoss.
        /// </summary>
        public static void requestEnterWorldBoss(int stageID, int bossID)
        {
            Game.Instance.RequestEnterWorldBoss(stageID);
        }

        /// <summary>
        /// Updates the fight UI's weak countdown when it is visible. The host career's energy UI is
        /// shown only when duration is approximately zero, so it stays hidden during any weak
        /// period.
        /// </summary>
        public static void setWorldBossWeakDuration(float duration, int reviveTimes)
        {
            UIFightController fightController = GameUIControllerManager.Instance.GetController<UIFightController>();
            if (fightController != null && fightController.Visible)
            {
                fightController.SetWorldBossWeakDuration(duration, reviveTimes);
            }

            CareerType career = PlayerManager.Instance.GetHostPlayer().Career;
            UIEnergyController.GetController(career).Visible = Mathf.Approximately(0.0f, duration);
        }

        /// <summary>
        /// Passes the remaining time to the fight UI when it exists and is visible.
        /// </summary>
        public static void setWorldBossTimeLeft(float duration)
        {
            UIFightController fightController = GameUIControllerManager.Instance.GetController<UIFightController>();
            if (fightController != null && fightController.Visible)
            {
                fightController.SetWorldBossTimeLeft(duration);
            }
        }

        /// <summary>
        /// Shows or hides the skill buttons through the controller's own ShowSkillButton rather
        /// than its Visible flag.
        /// </summary>
        public static void showSkillButton(bool show)
        {
            UIControllerManager.Instance.GetController<UISkillButtonController>().ShowSkillButton(show);
        }

        /// <summary>
        /// Resets the current stage's camera when a stage is loaded, and does nothing otherwise.
        /// </summary>
        public static void resetCamera()
        {
            ClientStage currentClientStage = ClientStageManager.Instance.CurrentClientStage;
            if (currentClientStage != null)
            {
                currentClientStage.ResetCamera();
            }
        }
        #endregion

        /// <summary>
        /// Ladder AI IDs per career; _GetLadderPlayerAI returns them as ints for LoadAI.
        /// </summary>
        private enum LadderPlayerAI : int
        {
            AIEmberblade = 920101,
            AIKitsune = 920201,
            AIEngineer = 920301,
            AIDoll = 100803,
        }
    }
}
