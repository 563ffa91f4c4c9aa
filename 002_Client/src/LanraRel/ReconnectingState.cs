/*
 * Drives reconnect attempts until they succeed or the player is asked to give up. Entering closes
 * the session, attempts at once and sets a deadline of os.time + 10, or the handlers' timeout.
 * After each attempt, retries are parked until SetReconnectable either schedules the next one or,
 * once the deadline has passed, shows a dialog once. A button press on that dialog sets the abort
 * flag. The next Tick then moves to Disconnected, and OnExit closes the manager and notifies the
 * handlers.
 */
using System;
using Client;
using Client.UI;
using Metadata;
using Unique;
using UnityEngine;

namespace LanraRel
{
    public class ReconnectingState : NetStateBase
    {
        private int _reconnectCount;
        private UIConnectLocaleConfig _localeConfig;
        private float _nextReconnectTime;
        private float _exitReconnectTime;
        private bool _isAskingAbortReconnection;
        private bool _isAbortReconnection;

        public ReconnectingState()
        {
        }

        public override void OnEnter()
        {
            _isAskingAbortReconnection = false;
            // Default deadline, kept when there are no reconnect handlers.
            _exitReconnectTime = os.time + 10f;
            NetSession session = _netManager.GetSession();
            if (session != null)
            {
                session.Close();
            }

            _netManager.OnSocketError += _OnSocketError;
            // _nextReconnectTime starts at 0 on a fresh instance, so this first check reconnects
            // immediately.
            _CheckReconnect();
            if (_reconnectHandlers != null)
            {
                _reconnectHandlers.BeginReconnect();
                _exitReconnectTime = os.time + _reconnectHandlers.GetCurrentReconnectTimeout();
            }
        }

        public override void Tick(bool isReceivedBeans)
        {
            _CheckReconnect();
            if (_isAbortReconnection)
            {
                _netManager.ChangeNetState(NetStateType.Disconnected);
            }
        }

        public override void OnExit()
        {
            _netManager.OnSocketError -= _OnSocketError;
            if (_isAbortReconnection && _reconnectHandlers != null)
            {
                _netManager.Close();
                _reconnectHandlers.AbortReconnection();
            }
        }

        /// <summary>
        /// StopReconnect ends the retries before the deadline: SetReconnectable then asks the player
        /// at once. A failed attempt reaches SetReconnectable from NetManager instead.
        /// </summary>
        public override void Input(NetStateEvent ev)
        {
            if (ev == NetStateEvent.StopReconnect)
            {
                // Moves the deadline just into the past, so SetReconnectable takes the dialog
                // branch instead of scheduling another try.
                _exitReconnectTime = os.time - 1;
                SetReconnectable();
            }
        }
        private void _CheckReconnect()
        {
            if (os.time >= _nextReconnectTime)
            {
                // Parks retries until SetReconnectable picks the next time, so a single attempt is
                // in flight at once.
                _nextReconnectTime = float.MaxValue;
                _reconnectCount += 1;
                Console.WriteLine("重新连接,次数:{0}", _reconnectCount);
                _netManager.Reconnect();
            }
        }

        private void _OnSocketError(int errorCode)
        {
        }

        public void SetReconnectable()
        {
            if (os.time >= _exitReconnectTime)
            {
                if (!_isAskingAbortReconnection)
                {
                    _isAskingAbortReconnection = true; 
                    // Tells the handlers that reconnection ended without success before asking the
                    // player; the flag makes a repeated call show no second dialog.
                    _reconnectHandlers.EndReconnect(false);
                    MessageBox.Show(localeConfig.reconnect_hint2, localeConfig.reconnect_hint9,
                        localeConfig.reconnect_hint5,
                    (btn) =>
                    {
                        // Any button sets the flag; Tick acts on it, and OnExit then closes the
                        // manager.
                        _isAbortReconnection = true;
                    }
                    , null
                    );
                }
            }
            else
            {
                // The next try is capped at the deadline: with a deadline of 100, os.time of 98
                // and a delay of 5, the retry is at 100 rather than 103.
                _nextReconnectTime = Mathf.Min(_exitReconnectTime, os.time + NetCommon.reconnectDelay);
            }
        }

        /// <summary>
        /// Loaded once on first use and then cached.
        /// </summary>
        private UIConnectLocaleConfig localeConfig
        {
            get
            {
                if (_localeConfig == null)
                {
                    _localeConfig = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>(false);
                }

                return _localeConfig;
            }
        }
    }
}
