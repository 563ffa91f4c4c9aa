/*
 * Single shared instance that owns the current Account and Role and the callbacks other code uses
 * to learn about login, re-login, role creation, renaming and deletion. Init creates the account
 * and role once. Clear logs out through GameLanraRelManager, resets network versions and server
 * time, and drops both objects, so CurrentAccount and CurrentRole are null until Init runs again.
 * The manager also keeps a recorded camera position to restore, plus a game server id and charge
 * endpoint that other code sets and reads.
 */
using System;
using UnityEngine;
using Unique;
using Unique.Cameras;
using LanraRel.Bean;

namespace Client.Account
{
    public class AccountManager
    {
        public static readonly AccountManager Instance = new AccountManager();

        /// <summary>
        /// The add accessor combines the backing field with what CreateHandlerEx returns for the
        /// handler, giving it a callback that removes that result from the field. The remove
        /// accessor subtracts what DestroyHandlerEx returns for the same handler, so both sides
        /// must go through the event rather than the field.
        /// </summary>
        public event EventType<AccountManager> OnAccountReLoginSucceed { add { _OnAccountReLoginSucceed = (EventType<AccountManager>)Delegate.Combine(_OnAccountReLoginSucceed, _OnAccountReLoginSucceed.CreateHandlerEx(value, eh => _OnAccountReLoginSucceed -= eh)); } remove { _OnAccountReLoginSucceed = (EventType<AccountManager>)Delegate.Remove(_OnAccountReLoginSucceed, _OnAccountReLoginSucceed.DestroyHandlerEx(value)); } }
        public event EventType<AccountManager> OnRoleReLoginSuccess { add { _OnRoleReLoginSuccess = (EventType<AccountManager>)Delegate.Combine(_OnRoleReLoginSuccess, _OnRoleReLoginSuccess.CreateHandlerEx(value, eh => _OnRoleReLoginSuccess -= eh)); } remove { _OnRoleReLoginSuccess = (EventType<AccountManager>)Delegate.Remove(_OnRoleReLoginSuccess, _OnRoleReLoginSuccess.DestroyHandlerEx(value)); } }

		private EventType<AccountManager> _OnAccountReLoginSucceed;
        private EventType<AccountManager> _OnRoleReLoginSuccess;

        /// <summary>
        /// These are plain delegate fields, not events, so any code can overwrite them (dropping
        /// every subscriber) or invoke them directly.
        /// </summary>
        public AccountRolesDelegate OnAccountRolesChanged;
        public Action<long> OnRoleCreated;
        public Action<long, string> OnRoleNameChanged;
        public Action<CreateRoleServerReply> OnRoleCreatedFailure;
        public Action<bool, int> OnRoleDeleted;
        public Action<string> OnRandomNameReplied;
        public Action OnRoleLoginSuccess;
        public Action OnRoleLogoutSuccess;
        
        private bool _inited;
        private Account _currentAccount;
        private Role _currentRole;
        private Vector3 _defaultSmartCameraPosition;
        private static readonly Vector3 _defaultSmartCameraOffset = new Vector3(0, 0, 0);

		private long _gameServerId;
		private string _chargeIp;
		private int _chargePort;

        public AccountManager()
        {
            _defaultSmartCameraPosition = Vector3.zero;
        }

        /// <summary>
        /// Repeat calls do nothing, so an existing account and role survive a second Init.
        /// </summary>
        public void Init()
        {
            if (!_inited)
            {
                _currentAccount = new Account();
                _currentRole = new Role();
                _inited = true;
            }
        }

        /// <summary>
        /// Runs only after Init. The logout request and version reset happen before the account and
        /// role are cleared and set to null. Afterwards, GetElevate returns -1 and any member that
        /// uses _currentRole directly needs Init first.
        /// </summary>
        public void Clear()
        {
            if (_inited)
            {
                GameLanraRelManager.Instance.ApplyLogout();

                Game.Instance.NetSend.ResetAllVersions();

                _currentAccount.Clear();
                _currentRole.Clear();
                _currentAccount = null;
                _currentRole = null;
                _inited = false;

                GameTimeManager.Instance.ClearServerTime();
            }
        }

        /// <summary>
        /// The recorded position is Vector3.zero until RecordSmartCameraPosition has run.
        /// </summary>
        public void ResetSmartCameraPosition(bool IsCenter)
        {
            if (IsCenter)
            {
                SmartCamera.Instance.SetPosition(_defaultSmartCameraPosition);
            }
            else
            {
                SmartCamera.Instance.SetPosition(_defaultSmartCameraPosition + _defaultSmartCameraOffset);
            }
        }

        public void RecordSmartCameraPosition()
        {
            _defaultSmartCameraPosition = SmartCamera.Instance.GetPosition(Space.World);
        }

        /// <summary>
        /// The null check skips invoking when nothing is subscribed; handlers run synchronously on
        /// the caller's thread.
        /// </summary>
        public void TriggerOnAccountReLoginSucceed()
        {
            if (_OnAccountReLoginSucceed != null)
            {
                _OnAccountReLoginSucceed(this);
            }
        }

        public void TriggerOnRoleReLoginSuccess()
        {
            if (_OnRoleReLoginSuccess != null)
            {
                _OnRoleReLoginSuccess(this);
            }
        }

        /// <summary>
        /// Requires Init. OnRoleNameChanged fires only when Role.ChangeRoleName reports success and
        /// a handler is attached.
        /// </summary>
        public void ChangeRoleName(long roleId, string name)
        {
            var res = _currentRole.ChangeRoleName(roleId, name);
            if (res && OnRoleNameChanged !=null)
            {
                OnRoleNameChanged(roleId, name);
            }
        }

        public Account CurrentAccount { get { return _currentAccount; } }

        public Role CurrentRole { get { return _currentRole; } }

		public long GameServerId
		{
			get { return _gameServerId; }
			set { _gameServerId = value; }
		}

		public string ChargeIp
		{
			get { return _chargeIp; }
			set { _chargeIp = value; }
		}

		public int ChargePort
		{
			get { return _chargePort; }
			set { _chargePort = value; }
        }

        public string GetSdkName()
        {
            return MessageListenerManager.Instance.UserLogin.sdkName;
        }

        /// <summary>
        /// Returns -1 when no account exists, the same value an Account holds before any login
        /// reply.
        /// </summary>
        public int GetElevate()
        {
            return CurrentAccount == null ? -1 : CurrentAccount.Elevate;
        }
    }
}
