/*
 * Opens a TCP connection to a host name by trying its resolved addresses one at a time. NetDNS
 * resolves the name asynchronously and keeps one ConnectBuilder for every attempt. For each
 * address it picks the IPv4 or IPv6 connector, which configures a socket from the builder and
 * calls BeginConnect. Connector results are marshalled to the main thread through Loom, stored on
 * the builder and delivered by ConnectDone. NetDNS points the builder's callback at itself, so it
 * can move to the next address after a failure. The caller's callback runs on the first success,
 * or once after resolution fails or the address list runs out.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Unique;

namespace LanraRel
{
    /// <summary>
    /// Holds the connection request, the socket settings and the outcome; NetDNS reuses one
    /// instance for all attempts, so each attempt overwrites state, message, socket and exception.
    /// </summary>
    public class ConnectBuilder
    {
        public string host;
        public int port;
        public Action<ConnectBuilder> connectCallback;
        public Action OnConnectedCallback;
        public ConnectState state;
        public bool isComplete;
        public Socket socket;
        public string message;
        public Exception exception;
        public SocketOptionLevel SocketOptionLevel;
        public SocketOptionName SocketOptionName;
        public bool OptionValue;
        public int SendBufferSize;
        public int ReceiveBufferSize;
        public int SendTimeout;
        public int ReceiveTimeout;
        public bool NoDelay;

        /// <summary>
        /// Defaults: keep-alive on, 8192-byte send and receive buffers, 2000 ms send and receive
        /// timeouts, and Nagle disabled through NoDelay.
        /// </summary>
        public ConnectBuilder()
        {
            message = string.Empty;
            SocketOptionLevel = SocketOptionLevel.Socket;
            SocketOptionName = SocketOptionName.KeepAlive;
            OptionValue = true;
            SendBufferSize = 8192;
            ReceiveBufferSize = 8192;
            SendTimeout = 2000;
            ReceiveTimeout = 2000;
            NoDelay = true;
        }

        /// <summary>
        /// The callback is cleared before it is invoked, so each assignment fires at most once; a
        /// handler that wants another result must assign connectCallback again, which NetDNS does.
        /// </summary>
        public void ConnectDone()
        {
            isComplete = true;
            if (connectCallback != null)
            {
                var callback = connectCallback;
                connectCallback = null;
                callback(this);
            }
        }
    }

    public abstract class ConnectorBase
    {
        public void TryConnect(ConnectBuilder connectBuilder)
        {
            // Validation runs outside the try, so a bad host or port throws straight to the caller
            // instead of being reported through _OnConnectFailed.
            _AssertConnectBuilder(connectBuilder);
            try
            {
                connectBuilder.isComplete = false;
                connectBuilder.socket = _CreatSocket();
                Socket socket = connectBuilder.socket;
                socket.SetSocketOption(connectBuilder.SocketOptionLevel, connectBuilder.SocketOptionName,
                    connectBuilder.OptionValue);
                socket.SendBufferSize = connectBuilder.SendBufferSize;
                socket.ReceiveBufferSize = connectBuilder.ReceiveBufferSize;
                socket.SendTimeout = connectBuilder.SendTimeout;
                socket.ReceiveTimeout = connectBuilder.ReceiveTimeout;
                socket.NoDelay = connectBuilder.NoDelay;
                // Completion arrives on a thread-pool thread in _EndConnectCall, with the builder
                // passed as AsyncState.
                socket.BeginConnect(connectBuilder.host, connectBuilder.port,_EndConnectCall , connectBuilder);
            }
            catch (Exception e)
            {
                // Any setup failure, such as a rejected socket option, is reported like a failed
                // connect: the socket is closed and the failure is queued to the main thread.
                ConnectFailed(connectBuilder, e);
            }
        }

        protected abstract Socket _CreatSocket();

        /// <summary>
        /// Runs off the main thread, so success is queued through Loom; a socket that ends up
        /// unconnected without throwing still counts as a failure.
        /// </summary>
        private void _EndConnectCall(IAsyncResult result)
        {
            var connectBuilder = result.AsyncState as ConnectBuilder;
            try
            {
                connectBuilder.socket.EndConnect(result);
                if (connectBuilder.socket.Connected)
                    Loom.QueueOnMainThread(delegate { _OnConnectDone(connectBuilder); });
                else
                    ConnectFailed(connectBuilder, new Exception("Network not reachable"));
            }
            catch (Exception e)
            {

                ConnectFailed(connectBuilder, e);
            }
        }

        protected abstract void _OnConnectFailed(ConnectBuilder connectBuilder);

        /// <summary>
        /// The socket is closed and nulled at once on the calling thread, while the exception is
        /// stored inside the queued delegate, so _OnConnectFailed on the main thread sees it
        /// already set.
        /// </summary>
        private void ConnectFailed(ConnectBuilder connectBuilder, Exception e)
        {
            if (connectBuilder.socket != null)
            {
                connectBuilder.socket.Close();
                connectBuilder.socket = null;
            }
            Loom.QueueOnMainThread(delegate
            {
                connectBuilder.exception = e;
                _OnConnectFailed(connectBuilder);
            });
        }

        protected virtual void _AssertConnectBuilder(ConnectBuilder connectBuilder)
        {
            // Rejects a null or empty host and a port of zero or less.
            if (string.IsNullOrEmpty(connectBuilder.host) || connectBuilder.port <= 0)
            {
                var errorMsg = string.Format("连接参数错误:{0}:{1}", connectBuilder.host, connectBuilder.port);
                throw new ArgumentOutOfRangeException(errorMsg);
            }
        }

        protected abstract void _OnConnectDone(ConnectBuilder connectBuilder);
    }

    public class Ipv4Connector : ConnectorBase
    {
        protected override void _AssertConnectBuilder(ConnectBuilder connectBuilder)
        {
            base._AssertConnectBuilder(connectBuilder);
            // Adds a literal IPv4 format check on top of the base checks, so this connector never
            // accepts a host name.
            if (!CheckIpv4Host(connectBuilder.host))
            {
                var errorMsg = string.Format("连接参数错误:{0}:{1}", connectBuilder.host, connectBuilder.port);
                throw new ArgumentOutOfRangeException(errorMsg);
            }
        }

        protected override Socket _CreatSocket()
        {
            return new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        protected override void _OnConnectDone(ConnectBuilder connectBuilder)
        {
            connectBuilder.state = ConnectState.Success;
            connectBuilder.message = "连接服务器成功";
            connectBuilder.ConnectDone();
        }

        protected override void _OnConnectFailed(ConnectBuilder connectBuilder)
        {
            connectBuilder.state = ConnectState.Failed;
            connectBuilder.message = "连接服务器失败";
            connectBuilder.ConnectDone();
        }

        private void _TryConnectIpv6(ConnectBuilder connectBuilder)
        {
            var connector = new Ipv6Connector();
            connectBuilder.host = Ipv6Connector.ConvertIpv4HostToIpv6(connectBuilder.host);
            connector.TryConnect(connectBuilder);
        }

        public static bool CheckIpv4Host(string host)
        {
            // Anchored at both ends; each of the four numeric groups allows only 0–255, e.g.
            // 25[0-5] covers 250–255 and 2[0-4][0-9] covers 200–249.
            var v4Pattern = "^(([0-9]{1,2}|(0|1)[0-9]{2}|2[0-4][0-9]|25[0-5]).){3}([0-9]{1,2}|(0|1)[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            var regex = new Regex(v4Pattern);
            var result = regex.Match(host);
            return result.Success;
        }
    }

    public class Ipv6Connector : ConnectorBase
    {
        protected override void _AssertConnectBuilder(ConnectBuilder connectBuilder)
        {
            base._AssertConnectBuilder(connectBuilder);
        }

        protected override Socket _CreatSocket()
        {
            return new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
        }

        protected override void _OnConnectDone(ConnectBuilder connectBuilder)
        {
            connectBuilder.state = ConnectState.Success;
            connectBuilder.message = "连接ipv6服务器成功";
            connectBuilder.ConnectDone();
        }

        protected override void _OnConnectFailed(ConnectBuilder connectBuilder)
        {
            connectBuilder.state = ConnectState.Failed;
            connectBuilder.message = "连接服务器失败";
            connectBuilder.ConnectDone();
        }

        public static string ConvertIpv4HostToIpv6(string ipv4host)
        {
            if (!Ipv4Connector.CheckIpv4Host(ipv4host))
            {
                var errorMsg = string.Format("{0}不是ipv4主机格式", ipv4host);
                throw new ArgumentOutOfRangeException(errorMsg);
            }

            var hexHosts = ipv4host.Split(new[] {'.'}, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < hexHosts.Length; i++)
            {
                hexHosts[i] = DDToHEX(int.Parse(hexHosts[i]));
            }

            return string.Format("::ffff:{0}:{1}", hexHosts[0] + hexHosts[1], hexHosts[2] + hexHosts[3]);
        }

        /// <summary>
        /// Produces exactly two lowercase hex digits for 0–255, because the high digit dd/16 stays
        /// below 16: 10 gives "0" + "a" = "0a", and 192 gives "c" + "0" = "c0".
        /// </summary>
        public static string DDToHEX(int dd)
        {
            var tens = dd/16;
            var units = dd%16;
            return Convert.ToString(tens, 16) + Convert.ToString(units, 16);
        }
    }

    /// <summary>
    /// Per-connection state: _curIndex selects the address being tried, and _connectCallback is the
    /// caller's final handler.
    /// </summary>
    public class NetDNS
    {
        private int _curIndex;
        private IPAddress[] _addresses;
        private ConnectBuilder _connectBuilder;
        private Action<ConnectBuilder> _connectCallback;

        public void Connect(string host, int port, Action<ConnectBuilder> connectCallback)
        {
            // Reset zeroes the address index so a reused NetDNS starts again at the first resolved
            // address.
            Reset();
            _connectCallback = connectCallback;
            _connectBuilder = new ConnectBuilder();
            _connectBuilder.host = host;
            _connectBuilder.port = port;
            // Per-attempt results are routed to _OnConnectedCallback rather than to the caller, so
            // a failed address can move on to the next.
            _connectBuilder.connectCallback = _OnConnectedCallback;
            Dns.BeginGetHostAddresses(_connectBuilder.host, BeginGetHostCallback, _connectBuilder);
        }

        public void BeginGetHostCallback(IAsyncResult ar)
        {
            try
            {
                // Runs on a resolver thread; on failure it queues a failure report and returns.
                _addresses = Dns.EndGetHostAddresses(ar);
            }
            catch (Exception e)
            {
                _connectBuilder.message = "连接地址{0}解析失败:{1}";
                FailedExit(e);
                return;
            }

            // Starts the first attempt from the resolver thread; later attempts start from
            // _OnConnectedCallback on the main thread.
            _TryConnect();
        }

        private void _TryConnect()
        {
            // Once the index passes the last address, or when resolution returns nothing, the
            // caller gets a failure.
            if (_curIndex < _addresses.Length)
            {
                var address = _addresses[_curIndex];
                if (_addresses[_curIndex].AddressFamily == AddressFamily.InterNetwork)
                {
                    var ipv4Connector = new Ipv4Connector();
                    Console.WriteLine("进行IPv4连接{0}", address.ToString());
                    // Replaces the builder's host with the resolved literal, so after the first
                    // attempt the builder no longer holds the original name.
                    _connectBuilder.host = address.ToString();
                    ipv4Connector.TryConnect(_connectBuilder);
                }
                else if (_addresses[_curIndex].AddressFamily == AddressFamily.InterNetworkV6)
                {
                    var ipv6Connector = new Ipv6Connector();
                    Console.WriteLine("进行IPv6连接{0}", address.ToString());
                    _connectBuilder.host = address.ToString();
                    ipv6Connector.TryConnect(_connectBuilder);
                }
            }
            else
            {
                var message = "连接地址{0}解析失败:没有可用的IPv4/IPv6地址";
                _connectBuilder.message = message;
                FailedExit(new ArgumentOutOfRangeException(message));
            }
        }

        /// <summary>
        /// Runs on the main thread through ConnectDone. A success is passed to the caller. A
        /// failure re-arms the callback, which ConnectDone had cleared, and advances to the next
        /// address; for example, with [IPv6 A, IPv4 B], a failure on A tries B at index 1.
        /// </summary>
        private void _OnConnectedCallback(ConnectBuilder connectBuilder)
        {
            if (connectBuilder.state == ConnectState.Success)
            {
                _connectCallback(connectBuilder);
            }
            else
            {
                connectBuilder.connectCallback = _OnConnectedCallback;
                _curIndex++;
                _TryConnect();
            }
        }

        /// <summary>
        /// Switches the builder's callback to the caller's before ConnectDone, so the final failure
        /// goes to the caller instead of back into the retry loop.
        /// </summary>
        private void FailedExit(Exception e)
        {
            Loom.QueueOnMainThread(delegate
            {
                _connectBuilder.exception = e;
                _connectBuilder.state = ConnectState.Failed;
                _connectBuilder.connectCallback = _connectCallback;
                _connectBuilder.ConnectDone();
            });
        }

        public void Reset()
        {
            _curIndex = 0;
        }
    }
}
