/*
 * Connected state: on entry it has the net manager back up and then resend its cached beans, and
 * on each tick it drops to WaitNetwork once confirmations have waited longer than
 * NetCommon.waitNetworkDelay.
 */
using UnityEngine;

namespace LanraRel
{
    public class ConnectedState : NetStateBase
    {
        public ConnectedState()
        {
        }

        public override void OnEnter()
        {
            //发送所有没有收到确认的协议
            _netManager.BackupCachedBeans();
            _netManager.ResendCachedBeans();
        }

        public override void Tick(bool isReceivedBeans)
        {
            if (_netManager.IsWaitConfirmBeanTimeout(NetCommon.waitNetworkDelay))
            {
                _netManager.ChangeNetState(NetStateType.WaitNetwork);
            }
        }

        public override void OnExit()
        {
        }
    }
}
