/*
 * Connects the network layer's reconnect hooks to the client's account state and UI.
 * BeginReconnect records the selected role and whether it was logged in, disables net transactions
 * and shows a mask. When AccountManager reports an account relogin, the handler either sends a
 * role login or finishes at once, and a later role relogin also finishes it; after that
 * IsLoginDone returns true. EndWaitNetwork, or EndReconnect after a successful connection,
 * re-enables transactions and hides the mask. Tick sends the player back to account login when the
 * gap between calls exceeds the disconnect delay, and Dispose ends an active reconnect and
 * unsubscribes from both AccountManager events.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;
using Metadata;
using Client.GameFSM;
using Client.Account;
using Client.UI;

namespace Client
{
	public class ClientReconnectHandlers : IDisposable, IReconnectHandler
	{
	    private UIConnectLocaleConfig _localeConfig;
		/// <summary>
		/// Deadline checked by Tick; it starts disconnectDelay seconds after construction and every
		/// Tick pushes it forward again.
		/// </summary>
		private DateTime _disconnectTime;
		/// <summary>
		/// Recorded in BeginReconnect. It is -1 when there is no current role, and then the relogin
		/// handler skips the role login.
		/// </summary>
		private long _selectedRoleID;
        private bool _isReloginDone;
        private bool _isRoleLogin;
	    private NetManager _netManager;
		
		/// <summary>
		/// Bean type IDs whose send, receive and resend logs are suppressed; all instances share
		/// the set, which the static constructor fills once.
		/// </summary>
		private static HashSet<int> _logBeanFilter;

        /// <summary>
        /// BeginReconnect sets it and EndReconnect clears it, so Dispose knows whether a reconnect
        /// still has to be closed.
        /// </summary>
        private bool _isReconnecting;
		
        public bool IsEnableSecurityTest
        {
            get;
            set;
        }
        public bool IsDisableReconnect { get; set; }

        public ClientReconnectHandlers(NetManager netManager)
	    {
	        _netManager = netManager;
			_disconnectTime = DateTime.Now.AddSeconds(NetCommon.disconnectDelay);
		    AccountManager account = AccountManager.Instance;
	        account.OnAccountReLoginSucceed += _HandleOnAccountReLoginSucceed;
	        account.OnRoleReLoginSuccess += _HandleOnRoleReLoginSuccessd;

            Console.WriteLine("ClientReconnectHandlers ...");
		}
		
		static ClientReconnectHandlers()
		{
			_logBeanFilter = new HashSet<int>();
			_logBeanFilter.Add(871);
			_logBeanFilter.Add(872);
		}
		
		public void Dispose()
		{
            Console.WriteLine("ClientReconnectHandlers::Dispose");

            // Ending an unfinished reconnect with false hides the mask but does not re-enable net
            // transactions.
            if (_isReconnecting)
            {
                EndReconnect(false);
            }
		    // Removing the same method groups detaches the handlers added in the constructor;
		    // otherwise the AccountManager singleton would keep calling this disposed instance.
		    AccountManager account = AccountManager.Instance;
            account.OnAccountReLoginSucceed -= _HandleOnAccountReLoginSucceed;
            account.OnRoleReLoginSuccess -= _HandleOnRoleReLoginSuccessd;
		}

	    private void _HandleOnAccountReLoginSucceed(AccountManager sender)
	    {
	        // Uses the values recorded in BeginReconnect, not the live role. A role that was
	        // logged in gets a role login request, and _HandleOnRoleReLoginSuccessd marks
	        // completion; in any other case relogin finishes here.
	        if (_selectedRoleID >= 0 && _isRoleLogin)
	        {
	            Game.Instance.NetSend.Send_RoleLogin(_selectedRoleID, true);
	        }
	        else
            {
                ConnectUtility.ConnectSuccess();
                _isReloginDone = true;
                Console.Warning.WriteLine ("ReLogin without roleId or not logined {0}, {1}", _selectedRoleID,_isRoleLogin);
            }
	    }

        private void _HandleOnRoleReLoginSuccessd(AccountManager sender)
        {
            ConnectUtility.ConnectSuccess();
            _isReloginDone = true;
            Console.Warning.WriteLine("ReLogin with roleId and have logined {0}, {1}", _selectedRoleID, _isRoleLogin);
        }

        /// <summary>
        /// Reads the current role live, so the result can differ from the values BeginReconnect
        /// records later; with no role the id is -1 and the result is false.
        /// </summary>
        public bool IsReconnectable()
        {
            long roleId = _GetSelectedRoleID();
            return roleId >= 0;
        }
        
        public void SwitchToAccountLogin()
        {
            Game.Instance.SwitchToAccountLogin();
        }
        
		/// <summary>
		/// Each call moves the deadline disconnectDelay seconds past now, so the timeout fires only
		/// when more than that delay has passed since the previous call or since construction. For
		/// example, with a 5 s delay, calls at 0 s and 7 s switch to account login. The check uses
		/// DateTime.Now rather than deltaTime.
		/// </summary>
		public void Tick(float deltaTime)
		{
		    DateTime now = DateTime.Now;
			if (now.CompareTo(_disconnectTime) > 0)
			{
				Console.WriteLine("Reconnection timeout");
                Game.Instance.SwitchToAccountLogin();
            }
            _disconnectTime = now.AddSeconds(NetCommon.disconnectDelay);
		}
		
		public void OnSendingOneBean(IBean bean)
		{
		    if (!_logBeanFilter.Contains(bean.Type()))
		    {
                Console.WriteLine("ClientPrepareWork::OnSendingOneBean, net state = [ {0} ], sending bean = [ {1} ]. ",
                    _netManager.GetNetStateType(),
                    bean.GetDescriptionEx());
		    }
		}
		
		public void OnReceiveOneBean(IBean bean)
		{
		    // 收到ConfirmPIndex表示：已经收到对方发过来的bean，现在告诉对方“我收到了，你可以删除重发buffer了”
            // 对应的处理是由对方的 StateNetPrepare.svc 类的 OnReceiveOneBean 方法处理的。这里不由客户端处理。
            if (!(bean is ConfirmPIndex) && !_logBeanFilter.Contains(bean.Type()))
            {
                Console.WriteLine("ClientPrepareWork::OnReceiveOneBean, net state = [ {0} ], and receive a bean [ {1} ]. ",
                    _netManager.GetNetStateType(),
                    bean.GetDescriptionEx());
            }
        }

        public void OnResendOneBean(IBean bean)
        {
		    if (!_logBeanFilter.Contains(bean.Type()))
		    {
                Console.WriteLine("ClientPrepareWork::OnResendOneBean, net state = [ {0} ], bean = [ {1} ]. ",
                    _netManager.GetNetStateType(),
                    bean.GetDescriptionEx());
            }
        }
        
        /// <summary>
        /// Blocks net transactions and shows the first reconnect hint; EndWaitNetwork undoes both.
        /// </summary>
        public void BeginWaitNetwork()
        {
            Console.WriteLine("Begin wait network tick.");
            _DisableNetTransaction();
            UIMask.Show(_GetLocaleConfig().reconnect_hint1);
        }

        public void EndWaitNetwork()
        {
            Console.WriteLine("End wait network tick.");
            _EnableNetTransaction();
            UIMask.Hide();
        }

        public void BeginReconnect()
        {
            // The role id and login flag are captured first, so the relogin handlers see the state
            // from before the disconnect. _isReloginDone is reset so IsLoginDone reports only this
            // attempt.
            _selectedRoleID = _GetSelectedRoleID();
            _isRoleLogin = _GetIsRoleLogin();
            _isReloginDone = false;
        	Console.WriteLine("Begin reconncet tick.");
            _DisableNetTransaction();
            UIMask.Show(_GetLocaleConfig().reconnect_hint2);
            _isReconnecting = true;
        }

        /// <summary>
        /// Returns -1 when there is no current role. A negative id from the role is logged and
        /// returned unchanged, and IsReconnectable treats any negative value as not reconnectable.
        /// </summary>
        static long _GetSelectedRoleID()
        {
            Role role = AccountManager.Instance.CurrentRole;
            if (role == null)
            {
                Console.WriteLine("Role not set");
                return -1;
            }
                
            long roleId = role.SelectedRoleId;
            if (roleId < 0)
            {
                Console.WriteLine("roleId = [{0}]", roleId);
            }
            
            return roleId;
        }

        static bool _GetIsRoleLogin()
        {
            Role role = AccountManager.Instance.CurrentRole;
            return role != null && role.IsLogin;
        }

        public void EndReconnect(bool isConnected)
        {
            // Transactions are re-enabled only after a successful connection; on failure they stay
            // disabled while the mask is hidden.
            if (isConnected)
            {
                _EnableNetTransaction();
            }
            ConnectUtility.CloseConnectUI();
            Console.WriteLine("End reconncet tick.");
            UIMask.Hide();
            _isReconnecting = false;
        }
        
        void _EnableNetTransaction()
        {
            // When the net manager has no transaction manager, this and _DisableNetTransaction do
            // nothing.
            NetTransactionManager mgr = _netManager.GetNetTransactionManager();
            if (null != mgr)
            {
                mgr.Enable();
            }
        }
        
        void _DisableNetTransaction()
        {
            NetTransactionManager mgr = _netManager.GetNetTransactionManager();
            if (null != mgr)
            {
                mgr.Disable();
            }
        }

        public void AbortReconnection()
        {
            Console.WriteLine("Reconnect timeout.");
            Game.Instance.SwitchToAccountLogin();
            UIMask.Hide();
        }

        /// <summary>
        /// Only the OutsideMainCity sub-state uses the battle timeout; every other sub-state gets
        /// the idle timeout.
        /// </summary>
        public float GetCurrentReconnectTimeout()
        {
            if (Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                return NetCommon.reconnectTimeoutInBattle;
            }
            return NetCommon.reconnectTimeoutInIdel;
        }

        UIConnectLocaleConfig _GetLocaleConfig()
        {
            // The config is fetched on first use and cached. A null result is not cached, so the
            // lookup is tried again on the next call.
            if (null == _localeConfig)
            {
                _localeConfig = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>(false);
            }
            return _localeConfig;
        }

        public bool IsLoginDone()
        {
            return _isReloginDone;
        }
    }
}
