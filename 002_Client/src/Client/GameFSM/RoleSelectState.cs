/*
 * Runs the role-select screen. On entry it strips the default AI from each player and subsidiary
 * unit on the stage and places subsidiaries at configured slots. It also subscribes to the host
 * player's rebuild event, so the same pass runs again whenever character data is rebuilt. Switch
 * events open the loading screen, remember the event and drop the subscription; a later tick, once
 * that screen is open, moves to the state the event names. Exit unsubscribes, destroys the
 * role-select UI, finalises the stage and unloads unused assets.
 */
using System.Collections.Generic;
using Client.Character;
using Client.StageUnits;
using Client.UI.Controller;
using Unique;
using Unique.FSM;
using Event = Unique.FSM.Event;
using Unique.UIEngine;
using Metadata;
using UnityEngine;

namespace Client.GameFSM
{
    public class RoleSelectState : FSMState
    {
        private HostPlayer _hostPlayer;
        private HostPet _hostPet;
        private UIControllerManager _uiController;
        /// <summary>
        /// True while the rebuild handler is attached to _hostPlayer; it guards against subscribing
        /// twice and unsubscribing twice.
        /// </summary>
        private bool _refHandleOnRebuild;
        /// <summary>
        /// Subsidiary ids in the order they are first met during one pass; an id's position in this
        /// list picks its transform slot.
        /// </summary>
        private List<int> _subsidiaryIdList;
        private CreateRoleConfig _createRoleConfig;
        private UILoadingHelper _uiloadingHelper;
        private FSMEventType _lastEventType;

        public RoleSelectState(Game content)
            : base(content, FSMStateType.RoleSelect)
        {
            _uiController = UIControllerManager.Instance;
            _subsidiaryIdList = new List<int>();
            _uiloadingHelper = new UILoadingHelper();
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("RoleSelectState");

            _createRoleConfig = MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            _hostPlayer = PlayerManager.Instance.GetHostPlayer();
            
            _SubscribeHostRebuildCharacterData();

            _hostPet = PetManager.Instance.GetHostPet();

            _IterateTransformObjects();

            HostPlayerController.SetHostPlayer(null);
        }

        private void _HandleOnRebuildCharacterData(Character.Character obj)
        {
            _IterateTransformObjects();
        }

        private void _IterateTransformObjects()
        {
            // Only player and subsidiary units are visited; units of any other type keep their AI
            // and transforms.
            List<int> needProcessTypes = new List<int>();
            needProcessTypes.Add((int)eUnitType.Player);
            needProcessTypes.Add((int)eUnitType.Subsidiary);

            // Cleared first so that a rebuild assigns slots from zero in visit order, rather than
            // after the previous pass's ids.
            _subsidiaryIdList.Clear();

            GameStageUnitManager.Instance.IterateTransformObjects(needProcessTypes, _action);
        }

        private bool _action(ITransformObject transformObject)
        {
            //检查删除默认AI
            BattleStageUnit stageUnit = transformObject as BattleStageUnit;
            // Applied to players and subsidiaries alike, before the subsidiary check.
            stageUnit.LoadAI(-1);

            if (stageUnit.ObjectData.objectType == (int)eUnitType.Subsidiary)
            {
                if (!_subsidiaryIdList.Contains(stageUnit.ObjectData.id))
                {
                    _subsidiaryIdList.Add(stageUnit.ObjectData.id);
                }

                // Example: the first subsidiary met gets index 0 and slot 0. Meeting the same id
                // again in the same pass finds the same index, so it keeps its slot.
                int index = _subsidiaryIdList.IndexOf(stageUnit.ObjectData.id);
                CreateRoleConfig.TransformConfig[] configArray = _createRoleConfig.subsidiary_position_configs;
                // Example: with three config entries, a fourth distinct subsidiary gets index 3
                // and fails this check. It is then put at the origin with no rotation and unit
                // scale.
                if (index < configArray.Length && index >= 0)
                {
                    transformObject.SetPosition(configArray[index].position);
                    transformObject.SetEulerAngles(configArray[index].eularangles);
                    transformObject.SetScale(configArray[index].scale, Space.Self);
                }
                else
                {
                    transformObject.SetPosition(Vector3.zero);
                    transformObject.SetEulerAngles(Vector3.zero);
                    transformObject.SetScale(Vector3.one, Space.Self);
                }
            }

            // The result is true for every unit visited.
            return true;
        }


        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            _UnsubscribeHostRebuildCharacterData();
            _uiController.DestroyController<UIRoleSelectController>();
            Content.FinaliseStage();
            Game.UnloadUnusedAssets();
        }

        private void _SubscribeHostRebuildCharacterData()
        {
            if (_hostPlayer != null && !_refHandleOnRebuild)
            {
                // Subscribes only when a host player exists; otherwise the flag stays false and
                // unsubscribing is skipped.
                _hostPlayer.OnRebuildCharacterData += _HandleOnRebuildCharacterData;
                _refHandleOnRebuild = true;
            }
        }

        private void _UnsubscribeHostRebuildCharacterData()
        {
            if (_refHandleOnRebuild)
            {
                _hostPlayer.OnRebuildCharacterData -= _HandleOnRebuildCharacterData;
                // The host pet's actions are reset only when a subscription was active, and only
                // once, because the flag is cleared right after.
                _hostPet.ResetActions();
                _refHandleOnRebuild = false;
            }
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToAccountLogin:
                case FSMEventType.SwitchToRoleCreate:
                case FSMEventType.SwitchToMainCity:
                case FSMEventType.SwitchToPrologue:
                    {
                        _uiloadingHelper.OpenLoadingControllerAsync();
                        _lastEventType = (FSMEventType)e.ID;
                        // Dropped here so a rebuild during the loading transition no longer
                        // repositions units; the later call in _OnExit then does nothing because
                        // the flag is already false.
                        _UnsubscribeHostRebuildCharacterData();
                        break;
                    }
            }
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            if (_uiloadingHelper.IsOpened())
            {
                switch (_lastEventType)
                {
                    case FSMEventType.SwitchToAccountLogin:
                        return new AccountLoginLoadingState(Content);
                    case FSMEventType.SwitchToRoleCreate:
                        {
                            return new RoleCreateLoadingState(Content);
                        }
                    case FSMEventType.SwitchToMainCity:
                    case FSMEventType.SwitchToPrologue:
                        {
                            return new InGameState(Content, _lastEventType);
                        }
                }
            }

            return this;
        }
    }
}
