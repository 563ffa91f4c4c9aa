/*
 * Runs one TCP connection for NetManager. Connect resolves the host and connects through
 * asynchronous callbacks, then a dedicated thread loops over the non-blocking socket, flushing
 * bytes that Send queued under _sendLocker and decoding incoming type-and-length frames into beans
 * queued under _receiveLocker. The main thread drains that queue through ProcessReceivedBeans in
 * time slices, advancing the login phase on login replies, and polls GetException for failures the
 * background code recorded. Close only raises a flag that the thread checks before closing the
 * socket. NetTransaction follows one request type until its listed reply types arrive or its
 * timeout runs out.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Unique;
using LanraRel;
using LanraRel.Bean;
using UnityEngine;

namespace LanraRel
{
	public class NetSession
	{
		private	NetManager			_netManager;
		
		private Socket				_sock;
		/// <summary>
		/// Written by the main thread and read by the network and connect threads, hence volatile.
		/// </summary>
		private volatile bool		_isClosing;
		
		private NetLoginState			_netLoginState;
		
		/// <summary>
		/// Set by the connect callbacks or the network thread and read by NetManager on the main
		/// thread.
		/// </summary>
		private volatile System.Exception	_exception;
		
		// send stuff
		private	readonly	object			_sendLocker;
		/// <summary>
		/// Filled by Send on the caller's thread and drained by the network thread, both under
		/// _sendLocker.
		/// </summary>
		private readonly 	OctetsStream	_osSendBuffer;
		
		// receive stuff
		private readonly 	object		_receiveLocker;
		private readonly 	ArrayList	_receivedBeans;
		private readonly 	ArrayList	_processingReceivedBeans;
		/// <summary>
		/// Next bean to hand out; it survives between calls when a time slice ends partway through
		/// the list.
		/// </summary>
		private	int			_idxProcessingBeans;
		
		
		//----------------------------------------------------------
		//  constructor
		//----------------------------------------------------------
		public NetSession(NetManager netManager)
		{
			_sendLocker		=	new object();
			_osSendBuffer	=	new OctetsStream(128);

			_receiveLocker	=	new object();
			_receivedBeans	=	new ArrayList();
			_processingReceivedBeans	=	new ArrayList();
			
			_netManager		=	netManager;
		}

		//----------------------------------------------------------
		//  Methods
		//----------------------------------------------------------
		public void Connect(string host, int port, Action OnConnected)
		{
			if (string.IsNullOrEmpty(host) || port <= 0) {
				var msg		=	string.Format("INVALID connect address:{0}/{1}", host, port);
				throw new ArgumentOutOfRangeException(msg);
			}
			
			var		con		=	new ConnectBuilder();
			con.host		=	host;
			con.port		=	port;
			con.OnConnectedCallback = OnConnected;
			
			// Lookup and connection finish on callback threads: the chain continues in
			// _BeginGetHostCallback and then _ConnectCallback.
			Dns.BeginGetHostAddresses(host, _BeginGetHostCallback, con);
		}
		
		private void _BeginGetHostCallback(IAsyncResult ar)
		{
			try {
				var con		=	ar.AsyncState	as	ConnectBuilder;
				var ips		=	Dns.EndGetHostAddresses(ar);
				// Only the first resolved address is tried; a lookup failure or an empty result
				// lands in the catch and becomes the session exception.
				var ip		=	ips[0];
				
				var sock	=	new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				_sock		=	sock;
				sock.SetSocketOption(con.SocketOptionLevel, con.SocketOptionName, con.OptionValue);
				sock.SendBufferSize	=	con.SendBufferSize;
				sock.ReceiveBufferSize	=	con.ReceiveBufferSize;
				sock.SendTimeout	=	con.SendTimeout;
				sock.ReceiveTimeout	=	con.ReceiveTimeout;
				sock.NoDelay	=	con.NoDelay;
				
				Console.WriteLine("Begin connect to ip:{0}/{1}", ip, con.port);
				sock.BeginConnect(ip, con.port, _ConnectCallback, con.OnConnectedCallback);
				
			} catch (System.Exception ex) {
				Console.Warning.WriteLine("INVALID connect host address, exception:{0}", ex.ToString());
				_CloseSocket();
				_exception	=	ex;
			}
		}

		private void _ConnectCallback(IAsyncResult result)
		{
			try {
				Socket	sock	=	_sock;
				sock.EndConnect(result);
				if (! sock.Connected) {
					Console.Error.WriteLine("IP connect failed!!!");
					return;
				}
				// A Close issued while connecting stops here, so no network thread is started.
				if (_isClosing) {
					Console.Warning.WriteLine("session has closed, connect callback failed!");
					return;
				}
				
				var OnConnected	=	result.AsyncState as Action;
				// The callback is posted to the main thread through Loom rather than run on this
				// callback thread.
				Loom.QueueOnMainThread(() => OnConnected());
				
				// start network thread
				var thread	=	new Thread(_NetworkThread);
				thread.Start();
			} catch (System.Exception ex) {
				_ThreadEncounterException(ex);
			}
		}
		
		public void Close()
		{
			// The network thread closes the socket when its loop next checks this flag; bytes
			// still queued are not sent.
			_isClosing	=	true;
		}
		private void _CloseSocket()
		{
			if (_sock != null) {
				_sock.Close();
				_sock	=	null;
			}
		}
		
		
		public void Send(OctetsStream osBean)
		{
			if (osBean == null) {
                Console.WriteLine("Send 错误 osBean=null");
				return;
			}
			if (_isClosing) {
                Console.WriteLine("Send 错误 _isClosing");
				return;
			}
			
			lock (_sendLocker) {
				// Only the unread part of osBean, from its position onward, is copied; the network
				// thread transmits it later.
				_osSendBuffer.append(osBean.array(), osBean.position(), osBean.remain());
			}
		}		
		
		
		private void _NetworkThread()
		{
			try {
				var osReadBuffer	=	new OctetsStream();
				var osWriteBuffer	=	new OctetsStream();
				var buffer			=	new byte[1024 * 4];
				
				var	sock			=	_sock;
				// The loop paces itself through the 1 ms Poll waits in _PollOut and _PollIn.
				sock.Blocking		=	false;

				while (!_isClosing) {
					_PollOut(sock, osWriteBuffer);
					_PollIn(sock, osReadBuffer, buffer);
				}
				
				_CloseSocket();
			} catch (System.Exception ex) {
				_ThreadEncounterException(ex);
			}
		}

		private void	_PollOut(Socket sock, OctetsStream osWriteBuffer)
		{
			object	locker	=	null;
			
			// 先检察待发送数据包，尽快发送黏包
			if (_osSendBuffer.size() > 0){
				// Moving the shared bytes into the thread-local buffer keeps the lock short, so
				// Send can keep appending during the socket write.
				locker		=	_sendLocker;
				lock (locker) {
					osWriteBuffer.append(_osSendBuffer);
					_osSendBuffer.clear();
				}
			}
			
			if (osWriteBuffer.size() == 0){
				return;
			}
			
			if (! sock.Poll(1000, SelectMode.SelectWrite)){
				return;
			}
			
			int	sendSize	=	sock.Send(osWriteBuffer.array(), 0, osWriteBuffer.size(), SocketFlags.None);
			if (sendSize > 0){
				// A partial send erases only what went out, leaving the rest for the next loop; a
				// result of 0 becomes a SocketException that ends the thread.
				osWriteBuffer.erase(0, sendSize);
			} else {
				throw new SocketException(10014);
			}
		}		
		
		private void _PollIn(Socket sock, OctetsStream osReadBuffer, byte[] readBuffer) 
		{
			if (! sock.Poll(1000, SelectMode.SelectRead)){
				return;
			}
			
			int	readSize	=	sock.Receive(readBuffer, readBuffer.Length, SocketFlags.None);
			if (readSize == 0){
				// 连接已关闭
				throw new SocketException(10054);
			}
			_Decode(osReadBuffer, readBuffer, readSize);
			
		}
		
		private void _Decode(OctetsStream osBuffer, byte[] buffer, int readLength)
		{
            _netManager._OnDecode(buffer, 0, readLength);

			// Bytes accumulate across reads because one frame can span several receives.
			osBuffer.append(buffer, 0, readLength);

			int	remain = 0;
			try {
				while (!osBuffer.eos()) {
					int	btype	=	osBuffer.unmarshalUInt();
					int	blen	=	osBuffer.unmarshalUInt();
					// An incomplete body stops decoding; its header is read again next time
					// because the buffer is rewound to 0 after erasing.
					if (blen > osBuffer.remain()) {
						break;
					}
                    
					// Lua types keep their body bytes unparsed in their own stream, and the buffer
					// position is moved past the body by hand.
					bool isContains = NetManager.luaProcotolIds.ContainsKey(btype);
					
					if (isContains)
					{
						int position = osBuffer.position();
						OctetsStream os = new OctetsStream(osBuffer.getBytes(), osBuffer.position(), blen);
						LuaBean bean = new LuaBean(os, btype, blen);
						// 检查数据完毕
						osBuffer.setPosition(position + blen);
						remain = position + blen;
						
                        _ReceiveOneBean(bean);

                    }
					else
					{
						NetManager.BeanDelegate	generateBeanMethod;
						// An unknown type, or a body that does not consume exactly blen bytes,
						// throws; that ends the network thread and records the exception.
						if (!_netManager._beanMap.TryGetValue(btype, out generateBeanMethod)) {
							throw new Exception("unknow bean id:" + btype + ", length:" + blen);
						}
						
						var	bean	=	generateBeanMethod();
						
						int	position=	osBuffer.position();
						bean.unmarshal(osBuffer);
						int	realUnmarshalSize=	osBuffer.position() - position;
						if (realUnmarshalSize != blen) {
							throw new Exception("unmarshal error, id:" + btype + ", length:" + blen + ", unmarshal sizes:" + realUnmarshalSize);
						}
						// 检查数据完毕
						remain	=	position + blen;
						
						_ReceiveOneBean(bean);
					}

				}
			} catch (MarshalException) {
                
				// every thing is OK
			}
			// remain is the end offset of the last complete frame. Example: 15 bytes holding a
			// 12-byte frame and 3 bytes of the next give remain 12, leaving those 3 bytes at
			// position 0.
			osBuffer.erase(0, remain);
			osBuffer.setPosition(0);
		}
		
		private void _ReceiveOneBean(IBean bean)
		{
			lock (_receiveLocker) {
				_receivedBeans.Add(bean);
			}
		}
		
		public int	ProcessReceivedBeans(Action<IBean> handler)
		{
			if (_receivedBeans.Count > 0)
			{
				// Queued beans are handed over using _receiveLocker so the network thread can keep
				// adding to _receivedBeans.
				_receivedBeans.MoveToEx(_processingReceivedBeans, _receiveLocker);
			}

			int	beanCount		=	_processingReceivedBeans.Count;
			if (beanCount > 0 && handler != null) {
				// Handling is capped at 1/50 s (20 ms) of real time per call; the rest waits for
				// the next call, resuming at _idxProcessingBeans.
				const float	maxProcessTime	=	1.0f / 50;
				float	endTime	=	Time.realtimeSinceStartup + maxProcessTime;
				int	beanAmount	=	0;
				while (_idxProcessingBeans < beanCount) {
					if (Time.realtimeSinceStartup > endTime || _isClosing) {
						break;
					}
					++beanAmount;
					
					var bean	=	_processingReceivedBeans[_idxProcessingBeans] as IBean;
					// The phase moves OffLine to UserLogin on UserLoginRe and UserLogin to
					// RoleLogin on RoleLoginRe before the handler runs, so beans the handler sends
					// already pass NetManager's login gate.
					switch (LoginState){
						case NetLoginState.OffLine:
							if (bean is UserLoginRe){
								LoginState	=	NetLoginState.UserLogin;
							}
						break;
						
						case NetLoginState.UserLogin:
							if (bean is RoleLoginRe){
								LoginState	=	NetLoginState.RoleLogin;
							}
						break;
					}
					
					try {
						handler(bean);
					} catch (System.Exception ex) {
						Console.Error.WriteLine("net processes handler encounter exception, beandesc=({0}), exception=({1})", 
							bean.GetDescriptionEx(), ex.ToStringEx());
					}
					
					++_idxProcessingBeans;
				}

				// The list is reset only after every bean in it was handled.
				if (_idxProcessingBeans == beanCount) {
					_idxProcessingBeans	= 0;
					_processingReceivedBeans.Clear();
				}
				
				// NetManager treats a nonzero count as beans having arrived this tick.
				return beanAmount;
			}
			
			return 0;
		}
		

        private void _ThreadEncounterException(System.Exception ex)
		{
			Console.Warning.WriteLine("encounter exception:{0}", ex.ToString());
			_CloseSocket();
			_exception	=	ex;
		}
		
		//----------------------------------------------------------
		//  Getter/Setter
		//----------------------------------------------------------
		public System.Exception GetException()
		{
			return _exception;
		}
		
		public NetLoginState LoginState 
		{
			get { return _netLoginState; }
			private set { _netLoginState	=	value; }
		}
		
		public bool		Connected { get { return (_sock != null) ? _sock.Connected : false; } }

	}
	
	
	/// <summary>
	/// Start moves WaitingStart to WaitingComplete when the sent bean's type matches;
	/// OnReceiveProtocol marks each reply type seen, and when all are marked, or RealTick's
	/// countdown runs out, Reset returns to WaitingStart and raises onFinished.
	/// </summary>
	public class NetTransaction
	{
		public event Action	onStarted;
		public event Action	onFinished;
		
		public NetTransaction(int sendProtocolType, int[] replyProtocolType, float timeout)
		{
			_stype		=	int.MinValue;
			_stype		=	sendProtocolType;					
			_rtypes		=	replyProtocolType;
			_timeout	=	timeout;
			
			if (_rtypes != null){
				_rtypeStates	=	new bool[_rtypes.Length];
			}

			
			Clear();
		}
		
		public int SendType { get { return _stype; } }
		public System.Collections.IEnumerator GetEnumerator() { return _rtypes.GetEnumerator(); }
		
		// for NetTransactionManager
		public bool Start(IBean protocol)
		{
			if (protocol != null && _state == NetTranscationState.WaitingStart){
				int type	=	protocol.Type();
				if (type == _stype){
					_state	=	NetTranscationState.WaitingComplete;
					_time	=	_timeout;
					
					if (onStarted != null){
						onStarted();
					}
					return true;
				}
			}
			return false;
		}
		
		public void OnReceiveProtocol(IBean protocol)
		{
			if (_state == NetTranscationState.WaitingComplete){
				var		prtype	=	protocol.Type();
				bool	allState	=	true;
				// Every slot is ANDed, so completion needs each listed type seen since Start; one
				// bean marks every slot holding its type.
				for (int i = 0; i < _rtypes.Length; i++){
					if (_rtypes[i] == prtype){
						_rtypeStates[i]	=	true;
					}
					
					allState	&=	_rtypeStates[i];
				}
				if (allState){
					Reset();
				}
			}
		}
		
		public void RealTick(float deltaTime)
		{
			if (_state == NetTranscationState.WaitingComplete){
				// The countdown resets only after going below zero. Example: timeout 2 with ticks
				// of 1 goes 2, 1, 0, -1 and resets on the fourth tick.
				if (_time < 0f){
					Reset();
				} else {
					_time	-=	deltaTime;					
				}
			}
		}
		
		public void Reset()
		{
			_state	=	NetTranscationState.WaitingStart;
			_time	=	_timeout;
			if (_rtypeStates != null && _rtypeStates.Length > 0){
				for (int i = 0; i < _rtypeStates.Length; i++){
					_rtypeStates[i]	=	false;
				}
			}
			
			// Raised on completion and on timeout alike.
			if (onFinished != null){
				onFinished();
			}
		}
		
		/// <summary>
		/// The constructor calls this, so a new transaction starts with no subscribers.
		/// </summary>
		public void Clear()
		{
			onStarted	=	null;
			onFinished	=	null;
		}
		
		public bool IsWaitingComplete() { return _state == NetTranscationState.WaitingComplete; }
		
		private readonly int 				_stype;
		private readonly int[]				_rtypes;
		private			 bool[]				_rtypeStates;

		private NetTranscationState			_state;
		
		private float		_timeout;
		private float		_time;
	}

}
