/*
 * Drives the client's network connection from the main thread. It owns the current NetSession,
 * turns outgoing beans into type-and-length framed byte streams for it, and on each Tick drains
 * the beans the session decoded, passing them through the transaction manager and then to a
 * registered handler or to LuaHandler. Beans that expect a server confirmation stay in a cache
 * until a ConfirmPIndex with the same protocol index arrives; BackupCachedBeans followed by
 * ResendCachedBeans replays them after a reconnect. A replaceable NetStateBase object tracks the
 * connection phase, and session exceptions noticed in Tick move it toward Reconnecting or
 * Disconnected.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using Unique;
using LanraRel.Bean;
using UnityEngine;

namespace LanraRel
{
	public class NetManager:System.IDisposable
	{
		public	delegate IBean 	BeanDelegate();		
		public 	delegate void 	HandlerDelegate(NetManager mgr, IBean arg);

		/// <summary>
		/// Bean type ids listed here are decoded by NetSession on its network thread as raw LuaBean
		/// payloads instead of through _beanMap; only the keys are consulted.
		/// </summary>
		public static Dictionary<int, bool>	luaProcotolIds = new Dictionary<int, bool>();
		
		/// <summary>
		/// Maps a bean type id to a factory for an empty bean; NetSession._Decode reads it on the
		/// network thread to unmarshal incoming bodies.
		/// </summary>
		public  		IDictionary<int, BeanDelegate> 	_beanMap;
		private			IDictionary<int, HandlerDelegate>	_handlerMap;
		
		private			NetSession						_session;
		
		private 			int						_protocolIndex;		// 协议序列号
		/// <summary>
		/// Beans accepted since their last confirmation, each with the Time.time it was accepted;
		/// an entry leaves when a matching ConfirmPIndex arrives, on backup, or on Close.
		/// </summary>
		private readonly 	List<SendingItem>		_cachedSendingItems;
		private readonly 	List<SendingItem>		_resendingItems;
		
		private string			_lastHost;
		private int				_lastPort;
		private IReconnectHandler	_reconnectHandlers;
		
		// state stuff
		private bool					_isSessionAdded;
		private NetStateBase			_netState;
		
		/// <summary>
		/// Built once from _ProcessOneBean so each Tick passes the same delegate instead of
		/// converting the method group again.
		/// </summary>
		private readonly 	Action<IBean>			_lpfnProcessOneBean;
		
		// net transcation
		private readonly 	NetTransactionManager	_netTransactionManager;
		
		
		/// <summary>
		/// Starts Disconnected with no session; the bean and handler maps stay null until the
		/// setters supply them.
		/// </summary>
		public NetManager()
		{
			_protocolIndex	=	1;
			_cachedSendingItems	=	new List<SendingItem>();
			_resendingItems		=	new List<SendingItem>();
			
			_netTransactionManager	=	new NetTransactionManager();
			
			_netState			=	NetStateBase.Create(NetStateType.Disconnected, this);
			_lpfnProcessOneBean	=	_ProcessOneBean;
			
		}
		
		
		//----------------------------------------------------------
		// Checkback
		//----------------------------------------------------------
		private static bool _IsNoWatchBean(IBean bean)
		{
			// Types returned here are left out of the duplicate-send warning and, through
			// _IsCachableBean, out of the confirmation cache.
			switch(bean.Type()) {
				case GetCDInfo.BEAN_TYPE:
				case GetOtherRoleInfos.BEAN_TYPE:
				case UpdateBossHp.BEAN_TYPE:
				case BuySaleGoods.BEAN_TYPE:
						return true;
					
				default:
					break;			
			}
			
			return false;
		}
		
		/// <summary>
		/// Editor-only: the Conditional attribute removes calls in other builds. It counts cached
		/// items of the bean's type and warns once three or more already wait for confirmation.
		/// </summary>
		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		private void _CheckMaybeNoWatchBeans(IBean bean)
		{
			if (bean == null || _IsNoWatchBean(bean)){
				return;
			}
			if (_reconnectHandlers.IsEnableSecurityTest){
				return;
			}
			
			int type	=	bean.Type();
			
			int	maxSameCount	=	0;
			int	scnt		=	_cachedSendingItems.Count;
			for (int i = 0; i < scnt; i++) {
				if (_cachedSendingItems[i].bean.Type() == type){
					maxSameCount++;
				}
			}
			
			const int kMaxSameCount = 3;
			if (maxSameCount >= kMaxSameCount){
				Console.Warning.WriteLine("相同协议[{0}]，已发送多次，没有任何避免重复方法！！！", bean.GetDescriptionEx());
			}
		}
		
		public void SetBeanDelegates(IDictionary<int, BeanDelegate> bean_map)
		{
			_beanMap  =  bean_map ?? _beanMap;
		}

		public void SetHandlerDelegates(IDictionary<int, HandlerDelegate> handler_map)
		{
			_handlerMap	=	handler_map ?? _handlerMap;
		}
		
		public void SetReconnectHandlers(IReconnectHandler handlers)
		{
			// The previous handler is passed to Unique.os.dispose before the new one, possibly
			// null, takes its place.
			Unique.os.dispose(ref _reconnectHandlers);
			_reconnectHandlers	=	handlers;
		}
		public IReconnectHandler GetReconnectHandlers()
		{
			return _reconnectHandlers;
		}
		
		// 生成协议序列号
		private int _GenerateProtocolIndex()
		{
			// Incrementing before returning means the first index is 2 and 0 is never produced,
			// which _MarshalOneBean treats as unassigned; 100000 becomes 100001, which is reset to
			// 1.
			_protocolIndex++;
			if (_protocolIndex > 100000)
				_protocolIndex	=	1;
			
			return _protocolIndex;
		}
		
		public void Connect(string host, int port)
		{
			if (host.IsNullOrEmptyEx() || port <= 0) {
				string msg	=	string.Format("INVALID connect address:{0}/{1}", host, port);
				throw new ArgumentOutOfRangeException(msg);
			}
			
			_lastHost	=	host;
			_lastPort	=	port;
			
			Console.WriteLine("NetManager connecting to {0}/{1}", host, port);
			// The session resolves and connects asynchronously; _OnConnected runs later on the
			// main thread, and until then Tick does not drain the session because _isSessionAdded
			// is still false.
			NetSession	session	=	new NetSession(this);
			session.Connect(host, port, _OnConnected);
			_session	=	session;
		}
		
		public virtual void Reconnect()
		{
			if (!string.IsNullOrEmpty(_lastHost) && _lastPort > 0){
				Connect(_lastHost, _lastPort);
			}
		}
		
		private void _OnConnected()
		{
			var newState	=	GetNetStateType() == NetStateType.Reconnecting ? NetStateType.Reconnected : NetStateType.Connected;
			ChangeNetState(newState);
			
			_OnAddSession();
			_isSessionAdded	=	true;
		}
		
		public void Close()
		{
			// Only acts once _OnConnected has run; it drops both send caches, the reconnect
			// handler and every OnSocketError subscriber, so they must be set again before the
			// next connection uses them.
			if (_isSessionAdded){
				_isSessionAdded	=	false;
				
				ChangeNetState(NetStateType.Disconnected);
				_CloseSession();
				
				_cachedSendingItems.Clear();
				_resendingItems.Clear();
				
				
				
				SetReconnectHandlers(null);
				OnSocketError	=	null;
				
				_OnDelSession();
			}
		}
		
		private void _CloseSession()
		{
			// NetSession.Close only raises a flag; the session's network thread closes the socket
			// itself.
			if (_session != null) {
				_session.Close();
				_session	=	null;
				Console.WriteLine("Closing network ...");
			}
		}
		
		/// <summary>
		/// Called from Tick when the session reports an exception. While Reconnecting it marks the
		/// state reconnectable again; from any other live state it requests Reconnecting, which
		/// ChangeNetState may turn into Disconnected. Only SocketException codes reach
		/// OnSocketError.
		/// </summary>
		void _OnSessionException(System.Exception ex)
		{
			_CloseSession();
			
			NetStateType	stateType = GetNetStateType();
			if (stateType == NetStateType.Reconnecting){
				var state	=	_netState	as ReconnectingState;
				state.SetReconnectable();
			} else if (stateType != NetStateType.Disconnected){
				ChangeNetState(NetStateType.Reconnecting);
			}
			
			var socketException	=	ex as System.Net.Sockets.SocketException;
			if (socketException != null) {
				int err	=	socketException.ErrorCode;
				if (OnSocketError != null) {
					OnSocketError(err);
				}
			}

		}
		
		//----------------------------------------------------------
		//  Send/Receive
		//----------------------------------------------------------
		OctetsStream _MarshalOneBean(IBean bean)
		{
			// Ten header bytes are reserved, the body follows them, then the body length is
			// written ending at offset 10 and the type id just before it, and the position moves
			// to the first header byte. Example: a 1-byte length and 2-byte type give position 10
			// - (1 + 2) = 7, type first, the order NetSession._Decode reads.
			OctetsStream os		=	null;
			if (bean is LuaBean) {
				LuaBean	lb		=	(LuaBean)bean;
				
				os		=	new OctetsStream(lb.size + 10);
				os.resize(10);
				
				os.append(lb.os.getBytes(), 0, lb.size);
				
				int plen	=	os.marshalUIntBack(10, os.size() - 10);
				os.setPosition(10 - (plen + os.marshalUIntBack(10 - plen, lb.Type())));
			} else {
				// An index already set is kept, so a resent bean goes out with the same index and
				// the server's ConfirmPIndex still matches its cache entry.
				if (bean.getPIndex() == 0){
					bean.setPIndex(_GenerateProtocolIndex());
				}					
				
				os		=	new OctetsStream(bean.initSize() + 10);
				os.resize(10);
				bean.marshal(os);			
				
				int plen	=	os.marshalUIntBack(10, os.size() - 10);
				os.setPosition(10 - (plen + os.marshalUIntBack(10 - plen, bean.Type())));
			}
            
            // The hook sees the frame from its first header byte; a null result sends the frame as
            // built.
            OctetsStream encoded = _OnEncode(os.array(), os.position(), os.remain());
            if (encoded != null)
            {
                os = encoded;
            }

            return os;
		}
		
		private static bool _IsLoginBean(IBean bean)
		{	
			int type	=	bean.Type();
			return (type == Response.BEAN_TYPE 
					|| type == UserLogin.BEAN_TYPE);
		}
		private static bool _IsRoleLoginBean(IBean bean)
		{

			int type	=	bean.Type();
			return (type == RoleLogin.BEAN_TYPE
			        || type == CreateRole.BEAN_TYPE
                    || type == GetRoleNum.BEAN_TYPE

                    || type == GetRoleList.BEAN_TYPE
                    || type == GetNotice.BEAN_TYPE
                    || type == RoleChangeName.BEAN_TYPE

                    || type == GetRandomName.BEAN_TYPE
					|| type == DeleteRole.BEAN_TYPE);
		}
		/// <summary>
		/// Keep-alive, login, role-login and no-watch beans are not cached, so they are neither
		/// resent after a reconnect nor checked for confirmation timeouts.
		/// </summary>
		private static bool _IsCachableBean(IBean bean)
		{
			int type	=	bean.Type();
			if (type	==	KeepAlive.BEAN_TYPE 
					|| _IsLoginBean(bean)
					|| _IsRoleLoginBean(bean)
					|| _IsNoWatchBean(bean)){
				return false;
			}
			return true;
		}
		
		private bool _CanReallySend(IBean bean)
		{
			if (_session == null) {
				return false;
			}
			// Gate by login phase: RoleLogin allows everything, UserLogin allows login and
			// role-selection beans, OffLine allows only login beans; any other phase blocks
			// sending.
			switch(_session.LoginState){
				case	NetLoginState.RoleLogin:	return true;
				case	NetLoginState.UserLogin:
				{
					if (_IsRoleLoginBean(bean) || _IsLoginBean(bean)){
						return true;
					}
				}
				break;
				
				case	NetLoginState.OffLine:
				{
					if (_IsLoginBean(bean)){
						return true;
					}
				}
				break;
			}
			
			return false;
		}
		
		/// <summary>
		/// 直接发送
		/// </summary>
		public bool	SendDirect(IBean bean)
		{
			if (bean == null) {
				return false;
			}
			
			NetStateType stateType = GetNetStateType();
			if (stateType == NetStateType.Disconnected){
				Console.WriteLine("网络连接已断开，不允许发送协议：{0}", bean.GetDescriptionEx());
				return false;
			}
			
			// is protocol allowed
			if (!_netTransactionManager.CheckSendProtocol(bean)){
				return false;
			}
			if (_IsCachableBean(bean)){
				// Cached before the send check, so a bean held back by the login phase or a
				// missing connection still waits in the cache for the backup and resend pair.
				_cachedSendingItems.Add(new SendingItem{bean = bean, sendingTime = Time.time});
			}			
			if (_session != null && _session.Connected && _CanReallySend(bean))
            {
				var	osBean	=	_MarshalOneBean(bean);				
				_session.Send(osBean);
                if (_reconnectHandlers != null)
				    _reconnectHandlers.OnSendingOneBean(bean);
			}			
			// True means the bean passed the state and transaction checks, not that any bytes were
			// queued.
			return true;
		}
		
		[System.Diagnostics.Conditional("SECURITY_TEST")]
		private void _SendAwardBeansMutiTimes(IBean bean)
		{
			if (!_reconnectHandlers.IsEnableSecurityTest || bean is LuaBean){
				return;
			}
			
			int type	=	bean.Type();
			if (type == Response.BEAN_TYPE
				|| type == UserLogin.BEAN_TYPE
				|| type == RoleLogin.BEAN_TYPE
				|| type == EnterStage.BEAN_TYPE){
				return;
			}
			
			const int testMaxSendAward	=	9;
			for (var i = 0; i < testMaxSendAward; i++){
				bean.setPIndex(_GenerateProtocolIndex());
				var	osBean =	_MarshalOneBean(bean);
				_session.Send(osBean);
			}
			Console.WriteLine("已发送非法Award协议：{0}", bean.GetDescriptionEx());
		}
		
		private void _RemoveOneCachedBean(ConfirmPIndex confirmBean)
		{
			int	size	=	_cachedSendingItems.Count;
			for (int i = 0; i < size; i++){
				var	curBean =	_cachedSendingItems[i].bean;
				// Only the first matching entry is removed; the loop stops at once because
				// RemoveAt shifts the list under the stale size.
				if (curBean.getPIndex() == confirmBean.confirmPIndex){
					_cachedSendingItems.RemoveAt(i);
					break;
				}
			}
		}
		
		private bool _HandleOneBean(IBean bean)
		{
			HandlerDelegate	delegateMethod	=	null;
			// Returns false when no handler is registered or when the handler throws; the
			// exception is logged here and not rethrown.
			if (!_handlerMap.TryGetValue(bean.Type(), out delegateMethod)){
				return false;
			}
			
			try {
				delegateMethod(this, bean);
			} catch (System.Exception ex) {
				Console.Error.WriteLine("回调协议处理代理异常：{0}", ex.ToStringEx());
				return false;
			}
			return true;			
		}
		
		private void _ProcessOneBean(IBean bean)
		{
			// The reconnect handler and the transaction manager see every bean, including
			// ConfirmPIndex, which is consumed here to clear its cache entry and is not passed to
			// a handler.
			if (_reconnectHandlers != null)
				_reconnectHandlers.OnReceiveOneBean(bean);
           
			// ===============================================
			// 协议预先处理
			// ===============================================
			_netTransactionManager.OnReceiveProtocol(bean);
			
			var	confirmBean		=	bean as ConfirmPIndex;
			if (confirmBean != null){				
				_RemoveOneCachedBean(confirmBean);
				return;
			}
			
            if (bean is LuaBean)
            {
                LuaHandler.onProcess(this, bean);
            }
            else
            {
                _HandleOneBean(bean);
            }
		}
		
		public void Tick(float deltaTime)
		{
			if (_reconnectHandlers != null)
				_reconnectHandlers.Tick(deltaTime);
			
			bool	isReceivedBeans	=	false;

			if (_isSessionAdded) {
				if (_session != null) {
					// ProcessReceivedBeans works in time slices, so a large batch can be spread
					// over several ticks.
					int	receivedBeanCount	=	_session.ProcessReceivedBeans(_lpfnProcessOneBean);
					isReceivedBeans	=	(receivedBeanCount > 0);
				}
				_netState.Tick(isReceivedBeans);
			}
			
			if (_session != null) {
				System.Exception ex	=	_session.GetException();
				// A stored session exception is acted on only in a tick that handled no beans, so
				// beans decoded before the failure are dispatched before the session is dropped.
				if (ex != null && !isReceivedBeans) {
					_OnSessionException(ex);
				}
			}
			
			// tick net transaction
			_TickNetTransaction(deltaTime);
		}
		
		//----------------------------------------------------------
		//  Dispose
		//----------------------------------------------------------
		protected virtual void _DoDispose(bool disposing)
		{
			_netTransactionManager.ClearAllNetTranscation();
			Close();
		}
		public void Dispose()
		{
			_DoDispose(true);
		}
		
		public void BackupCachedBeans()
		{
			if (_cachedSendingItems.Count > 0){
				_resendingItems.AddRange(_cachedSendingItems);
				_cachedSendingItems.Clear();
			}
		}
		
		public void ResendCachedBeans()
		{
			int size	=	_resendingItems.Count;
			if (size > 0){
				// Each bean goes back through SendDirect, which caches cachable ones again so they
				// wait for a new confirmation.
				for (int i = 0; i < size; i++){
					var protocol	=	_resendingItems[i].bean;
					if (_reconnectHandlers != null)
						_reconnectHandlers.OnResendOneBean(protocol);
					SendDirect(protocol);
				}
				_resendingItems.Clear();
			}
		}
		
		public bool ChangeNetState(NetStateType stateType)
		{
			// A request to reconnect that the handler reports as not reconnectable switches to
			// account login and becomes Disconnected instead.
			if (stateType == NetStateType.Reconnecting && _reconnectHandlers != null
				&& !_reconnectHandlers.IsReconnectable()){
				
				_reconnectHandlers.SwitchToAccountLogin();
				stateType	=	NetStateType.Disconnected;	
			}
			
			NetStateType netStateType	=	_netState.GetNetStateType();
			// Requesting the current type returns false without re-entering; otherwise a fresh
			// state object is created, the old one exits, then the new one enters.
			if (stateType != netStateType){
				var	state	=	_netState;
				_netState	=	NetStateBase.Create(stateType, this);
				state.OnExit();
				_netState.OnEnter();
				
				Console.WriteLine("NetState switched, From {0} To {1}", netStateType, stateType);
				return true;
			}
			
			return false;
		}
		
		public void InputNetStateEvent(NetStateEvent ev)
		{
			_netState.Input(ev);
		}
		
		public bool IsWaitConfirmBeanTimeout(float delayedTime)
		{
			int size	=	_cachedSendingItems.Count;
			if (size > 0){
				float	curTime	=	Time.time;
				for (int i = 0; i < size; i++){
					var it		=	_cachedSendingItems[i];
					int	type	=	it.bean.Type();
					// Example: a bean accepted at 10.0 with delayedTime 5 counts once Time.time
					// exceeds 15.0, provided NetCommon treats its type as waiting for
					// confirmation; the first such bean ends the search.
					if (curTime > it.sendingTime + delayedTime && NetCommon.IsWaitConfirmBeanType(type)){
						Console.Warning.WriteLine("发送的协议{0}，超过{1}秒，未完成发送完成确认",
							it.bean.GetDescriptionEx(), delayedTime);
						return true;
					}
				}
			}
			return false;
		}
		
		public NetStateType GetNetStateType()
		{
			return _netState.GetNetStateType();
		}

		public NetTransaction AddNetTranscation(NetTransaction transcation)
		{			
			_netTransactionManager.AddNetTransaction(transcation);
			return transcation;
		}
		
		public void ClearAllNetTranscation()
		{
			_netTransactionManager.ClearAllNetTranscation();
		}
		
		private void _TickNetTransaction(float deltaTime)
		{
			_netTransactionManager.RealTick(deltaTime);
		}
		
		
		//----------------------------------------------------------
		// Getter/Setter
		//----------------------------------------------------------
		public string GetHostName()
		{
			return _lastHost;
		}
		
		public int GetPort()
		{
			return _lastPort;
		}
		
		public NetSession GetSession(){
			return _session;
		}
		
		public NetTransactionManager GetNetTransactionManager(){
			return _netTransactionManager;
		}
		
		public bool Connected { get { return (_session != null && _session.Connected); } }

		public event Action<int> OnSocketError;
		
		
		protected virtual void	_OnAddSession(){}
		protected virtual void 	_OnDelSession(){}
		protected virtual OctetsStream _OnEncode(byte[] buf, int pos, int len) { return null; }
		/// <summary>
		/// NetSession calls this on its network thread with each raw read, before the bytes join
		/// its decode buffer.
		/// </summary>
		virtual public OctetsStream _OnDecode(byte[] buf, int pos, int len) { return null; }
		

	}
	
}
