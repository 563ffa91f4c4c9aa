/*
 * Drives an unattended loop through the client's login, role-select and in-game states. While
 * Start is true, Tick takes each frame's delta time and acts every ten seconds, or after three
 * seconds once TargetStable has been called. To act, it reads the game FSM's current state and
 * fires the UI or server action that leads to the next state. In the main city it randomly returns
 * to account login or enters a battle; outside it, the stage is given up through a Lua function.
 * All callers share the lazily created Instance, and Init and Reset only switch the loop off.
 */
using System;
using System.Collections.Generic;
using Client;
using Client.Character;
using Client.GameFSM;
using Client.Stages;
using Client.UI;
using Client.UI.Controller;
using LanraRel.Bean;
using LuaInterface;
using Lua;
using Unique;
using Unique.Skill;
using Unique.UIEngine;
using UnityEngine;
using FSM = Client.GameFSM.FSM;
using FSMStateType = Client.GameFSM.FSMStateType;

namespace Client
{
    [Wrappable]
    public class AutoTest
    {
        /// <summary>
        /// Gates Tick; while false, no timers advance and no transition is fired.
        /// </summary>
        private bool _start = false;
        private static AutoTest _instance = null;
        /// <summary>
        /// Seconds accumulated since the last action; reaching 10 lets the next one fire.
        /// </summary>
        private float _interval = 0.0f;
        /// <summary>
        /// Counted only after the stable flag has opened the action branch; the action waits until
        /// this reaches 3.
        /// </summary>
        private float _stableInterval = 0.0f;
        /// <summary>
        /// Set by TargetStable so an action can fire before the full 10 seconds; cleared after each
        /// action.
        /// </summary>
        private bool _targetStable = false;
        private readonly System.Random _random;

        public AutoTest()
        {
            _random = new System.Random();
        }

        /// <summary>
        /// Created on first access and reused, so every caller drives the same timers and flags.
        /// </summary>
        public static AutoTest Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AutoTest();
                }
                return _instance;
            }
        }

        public bool Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public void Init()
        {
            Reset();
        }

        public void Reset()
        {
            Start = false;
        }

        /// <summary>
        /// Example: with 0.5 s deltas and no TargetStable call, the twentieth tick brings _interval
        /// to 10 and fires one transition. If TargetStable is called at 4 s, later ticks enter the
        /// branch and fire once _stableInterval has summed to 3 s, at about 7 s.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (Start)
            {
                _interval += deltaTime;
                // The stable flag opens this branch before 10 seconds pass, but it must still hold
                // for 3 seconds of its own below.
                if (_interval >= 10.0f || _targetStable)
                {
                    if (_targetStable)
                    {
                        _stableInterval += deltaTime;
                        if (_stableInterval < 3.0f)
                        {
                            return;
                        }
                    }
                    // Fetched on every attempt, so a missing FSM only skips the action; the
                    // counters below are still cleared.
                    FSM fsm = Game.Instance.GameFsm;
                    if (fsm != null)
                    {
                        switch (fsm.CurrentStateType)
                        {
                            // Role creation and account login are both moved forward through the
                            // login controller's OnAccountLogin.
                            case FSMStateType.RoleCreate:
                                _SwitchToRoleSelect();
                                break;
                            case FSMStateType.AccountLogin:
                                _SwitchToRoleSelect();
                                break;
                            case FSMStateType.RoleSelect:
                                _SwitchToRoleLogin();
                                break;
                            case FSMStateType.InGame:
                                _InGameSwitch();
                                break;
                            // Any other state falls back to switching server through the settings
                            // controller.
                            default:
                                _SwitchToAccountLogin();
                                break;
                        }
                    }
                    // Cleared after every attempt, so the next action needs either a fresh 10
                    // seconds or a new TargetStable call.
                    _interval = 0.0f;
                    _stableInterval = 0.0f;
                    _targetStable = false;
                }
            }
        }

        /// <summary>
        /// Only the two sub-states below are handled; any other sub-state leaves the game where it
        /// is until the next attempt.
        /// </summary>
        private void _InGameSwitch()
        {
            switch (Game.Instance.InGameSubStateType)
            {
                case InGameSubStateType.MainCity:
                    // Next(0, 10) yields 0 to 9. The odd values 1, 3, 5, 7 and 9 return to account
                    // login, and the five even values enter a battle, giving an even split.
                    int rand = _random.Next(0, 10);
                    Console.WriteLine("rand is : " + rand);
                    if (rand % 2 == 1)
                    {
                        _SwitchToAccountLogin();
                    }
                    else
                    {
                        _SwitchToBattle();
                    }
                    break;
                case InGameSubStateType.OutsideMainCity:
                    _RequestGiveUpBattle();
                    break;
            }
        }

        /// <summary>
        /// Looks up an already registered login controller; when none exists, it only writes to
        /// stderr.
        /// </summary>
        private void _SwitchToRoleSelect()
        {
            UIUserLoginController controller = UIControllerManager.Instance.GetController<UIUserLoginController>();
            if (controller != null)
            {
                controller.OnAccountLogin();
            }
            else
            {
                Console.Error.WriteLine("invalid uicontroller of 'UIUserLoginController'");
            }
        }

        private void _SwitchToRoleLogin()
        {
            UIRoleSelectController controller = UIControllerManager.Instance.GetController<UIRoleSelectController>();
            if (controller != null)
            {
                controller.OnClickRoleLogin();
            }
            else
            {
                Console.Error.WriteLine("invalid uicontroller of 'UIRoleSelectController'");
            }
        }

        private void _SwitchToAccountLogin()
        {
            // Unlike the other switches, this loads or shows the settings controller instead of
            // only looking it up, and does nothing when that returns null.
            UISettingsController controller = GameUIControllerManager.Instance.LoadOrShowController<UISettingsController>(false, null, null);
            if (controller != null)
            {
                controller.SwitchServer();
            }
        }

        /// <summary>
        /// Sends test commands to the server, then asks to enter the furthest completed Hard stage,
        /// falling back to the first main level.
        /// </summary>
        private void _SwitchToBattle()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo == null)
            {
                Console.Error.WriteLine("invalid playerInfo of HostPlayerInfo");
                return;
            }
            // An action point value of 10 or less triggers an extra test command before entering;
            // its arguments are sent as written.
            if (playerInfo.ActionPoint <= 10)
            {
                GameTest accountTest = new GameTest()
                {
                    arg = new List<string>() {"addres,12", "areasign,602"}
                };
                GameLanraRelManager.Instance.SendDirect(accountTest);
            }
            // Sent on every call, whatever the action points are.
            GameTest storyTest = new GameTest()
            {
                arg = new List<string>() {"finishstory,12"}
            };
            GameLanraRelManager.Instance.SendDirect(storyTest);

            LevelDifficulty lastDifficulty = LevelDifficulty.Hard;
            int maxCompleteStageID =
                GameStageUtility.GetMaxCompletedStageID(lastDifficulty, null);
            // -1 means no Hard stage is completed. If MainLevels is also empty, the ID stays -1
            // and is still passed to RequestEnterBattle.
            if (maxCompleteStageID == -1)
            {
                List<int> stageIDs = GameStageUtility.MainLevels();
                if (stageIDs.Count > 0)
                {
                    maxCompleteStageID = stageIDs[0];
                }
            }
            Game.Instance.RequestEnterBattle(maxCompleteStageID, lastDifficulty);
            Console.WriteLine("_SwitchToBattle: " + maxCompleteStageID);
        }

        private void _RequestGiveUpBattle()
        {
            // Calls _RequestGiveUpStage from the Lua BattleData table with no arguments; a missing
            // table or function makes this a no-op.
            LuaInterface.LuaTable table = LuaManager.Instance.GetLuaTable("BattleData");
            if (table != null)
            {
                LuaInterface.LuaFunction giveUp = table["_RequestGiveUpStage"] as LuaInterface.LuaFunction;
                if (giveUp != null)
                {
                    giveUp.CallAction();
                }
            }
        }

        /// <summary>
        /// Lets callers shorten the wait: the next action fires after 3 seconds of ticking instead
        /// of 10.
        /// </summary>
        public void TargetStable()
        {
            _targetStable = true;
        }
    }
}
