/*
 * Waits after a reconnect and then switches to Connected: with reconnect handlers it waits until
 * IsLoginDone is true, and without them until any bean arrives. On exit it tells the handlers that
 * reconnection ended successfully.
 */
using Client.UI;

namespace LanraRel
{
    public class ReconnectedState : NetStateBase
    {
        public ReconnectedState()
        {
        }

        public override void OnEnter()
        {
        }

        public override void Tick(bool isReceivedBeans)
        {
            if (_reconnectHandlers != null)
            {
                if (_reconnectHandlers.IsLoginDone())
                {
                    _netManager.ChangeNetState(NetStateType.Connected);
                }
            }
            else if (isReceivedBeans)
            {
                _netManager.ChangeNetState(NetStateType.Connected);
            }
        }

        public override void OnExit()
        {
            if (_reconnectHandlers != null)
            {
                _reconnectHandlers.EndReconnect(true);
            }
        }
    }
}
