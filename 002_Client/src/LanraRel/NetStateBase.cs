/*
 * Base for the network connection states and the factory that creates them. Create builds the
 * state object for a given NetStateType and gives it the net manager, the manager's reconnect
 * handlers and its own type. Subclasses override the empty OnEnter, Tick, OnExit and Input hooks.
 */
using Client;
using Client.UI;
using Metadata;
using Unique;
using UnityEngine;

namespace LanraRel
{
    public class NetStateBase
    {
        protected NetManager _netManager;
        protected IReconnectHandler _reconnectHandlers;
        private NetStateType _stateType;

        /// <summary>
        /// Returns null for a null manager or an unlisted type. Creating a Disconnected state sends
        /// ReconnectFailed to the reconnect task, and creating a Reconnected state starts a new
        /// ReconnectTask; both happen at creation, before any OnEnter.
        /// </summary>
        public static NetStateBase Create(NetStateType stateType, NetManager netManager)
        {
            if (netManager == null)
            {
                return null;
            }

            NetStateBase state = null;

            switch (stateType)
            {
                case NetStateType.Disconnected:
                    state = new DisconnectedState();
                    ExtendedTaskManager.SendMessageEx(TaskManager.Instance, TaskType.ReconnectTask,
                        MessageType.ReconnectFailed, null);
                    break;
                case NetStateType.Connected:
                    state = new ConnectedState();
                    break;
                case NetStateType.WaitNetwork:
                    state = new WaitNetworkState();
                    break;
                case NetStateType.Reconnecting:
                    state = new ReconnectingState();
                    break;
                case NetStateType.Reconnected:
                    state = new ReconnectedState();
                    new ReconnectTask().Start();
                    break;
            }

            if (state != null)
            {
                state._netManager = netManager;
                // Handlers are fetched once at creation and may be null; the subclasses check for
                // that before using them.
                state._reconnectHandlers = netManager.GetReconnectHandlers();
                state._stateType = stateType;
            }

            return state;
        }


        public virtual void OnEnter()
        {
        }

        public virtual void Tick(bool isReceivedBeans)
        {
        }

        public virtual void OnExit()
        {
        }

        public virtual void Input(NetStateEvent ev)
        {

        }

        public NetStateType GetNetStateType()
        {
            return _stateType;
        }
    }
}
