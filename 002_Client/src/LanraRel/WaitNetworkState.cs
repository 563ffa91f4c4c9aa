/*
 * Entered from Connected when confirmations wait too long. It tells the handlers that waiting
 * began, returns to Connected as soon as any bean arrives, and escalates to Reconnecting once the
 * wait exceeds 30. On exit it tells the handlers that the wait ended.
 */
using UnityEngine;

namespace LanraRel
{
    public class WaitNetworkState : NetStateBase
    {
        private readonly float _reconnectDelay;

        public WaitNetworkState()
        {
            _reconnectDelay = 30;
        }

        public override void OnEnter()
        {
            if (_reconnectHandlers != null)
            {
                _reconnectHandlers.BeginWaitNetwork();
            }
        }

        public override void Tick(bool isReceivedBeans)
        {
            if (isReceivedBeans)
            {
                _netManager.ChangeNetState(NetStateType.Connected);
            }
            else if (_netManager.IsWaitConfirmBeanTimeout(_reconnectDelay))
            {
                _netManager.ChangeNetState(NetStateType.Reconnecting);
            }
        }

        public override void OnExit()
        {
            if (_reconnectHandlers != null)
            {
                _reconnectHandlers.EndWaitNetwork();
            }
        }
    }
}
