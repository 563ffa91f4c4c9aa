/*
 * Reconnection hooks for the network layer: it sees beans sent, received and resent, brackets
 * network waits and reconnect attempts, and reports timeout, login state and whether reconnecting
 * is allowed.
 */
using System;

namespace LanraRel
{
    public interface IReconnectHandler : IDisposable
    {
        bool IsReconnectable();

        void SwitchToAccountLogin();

        void Tick(float deltaTime);

        void OnSendingOneBean(IBean bean);

        void OnReceiveOneBean(IBean bean);

        void OnResendOneBean(IBean bean);

        void BeginWaitNetwork();

        void EndWaitNetwork();

        void BeginReconnect();

        void EndReconnect(bool isConnected);

        bool IsLoginDone();

        /// <summary>
        /// override for debugging.
        /// </summary>
        bool IsEnableSecurityTest { get; set; }

        float GetCurrentReconnectTimeout();

        void AbortReconnection();

        bool IsDisableReconnect { get; set; }
    }
}
