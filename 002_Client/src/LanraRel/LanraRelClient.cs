/*
 * Sets up a NetManager client that holds the server address, port, user name, hashed password and
 * nonce. An optional RC4 filter changes outgoing and incoming bytes in place. The static
 * constructor loads the bean and handler tables once, and every instance registers those shared
 * tables. SetUserPass records the password length so that Reconnect can rewrap the password buffer
 * to it. Reconnect also drops the filter before it reconnects.
 */
using System;
using System.Collections.Generic;

namespace LanraRel
{
    public sealed class LanraRelClient : NetManager
    {
        public LanraRelClient()
        {
            _serverAddr = "127.0.0.1";
            _serverPort = 29000;
            _userName = "admin";
            // These defaults stay in effect until SetUserPass is called. Because
            // _originalUserPassLength stays 0 until then, Reconnect leaves this value as it is.
            _userPass = Util.calcUserPass("admin", "password");
            _nonce = new Octets();

            SetBeanDelegates(_allbeans);
            SetHandlerDelegates(_allhandlers);
        }

        static LanraRelClient()
        {
            _allbeans = Bean.AllBeans.getAllBeans();
            _allhandlers = Bean.AllBeans.getLanraRelClientHandlers();
        }

        public void SetFilter(RC4Filter filter)
        {
            _filter = filter;
        }

        public void SetServerAddr(string addr, int port)
        {
            this._serverAddr = addr ?? "127.0.0.1";
            this._serverPort = port <= 0 ? 29000 : port;
        }

        public void SetUserPass(string username, string password)
        {
            Console.WriteLine("SetUserPass --> username:"  + username);
            this._userName = username ?? "admin";
            // Replaces the contents of the existing Octets instead of assigning a new object. A
            // null password hashes "password" for the chosen user name.
            this._userPass.swap(Util.calcUserPass(this._userName, password ?? "password"));
            this._originalUserPassLength = this._userPass.size();
        }

        public string GetServerAddress()
        {
            return this._serverAddr;
        }

        public int GetServerPort()
        {
            return this._serverPort;
        }

        public string GetUserName()
        { 
            return this._userName;
        }

        public Octets GetUserPass()
        {
            return this._userPass;
        }

        public Octets GetNonce()
        {
            return this._nonce;
        }

        public void SetNonce(Octets nonce)
        {
            // A null nonce keeps the current value, so this setter never leaves _nonce null.
            this._nonce = nonce ?? this._nonce;
        }

        public void Connect()
        {
            Connect(_serverAddr, _serverPort);
        }

        public override void Reconnect()
        {
            // The new connection starts with no filter, so bytes are not transformed until
            // SetFilter is called again.
            SetFilter(null);

            if (_originalUserPassLength > 0)
            {
                // 恢复之前的userPass，需要重新计算
                _userPass.wraps(_userPass.array(), _originalUserPassLength);
            }

            base.Reconnect();
        }

        protected override void _OnAddSession()
        {
        }

        protected override void _OnDelSession()
        {
        }

        protected override OctetsStream _OnEncode(byte[] buf, int pos, int len)
        {
            // With no filter set, this method does nothing to the outgoing bytes.
            _filter?.updateOutput(buf, pos, len);
            return null;
        }

        public override OctetsStream _OnDecode(byte[] buf, int pos, int len)
        {
            // With no filter set, this method does nothing to the incoming bytes.
            _filter?.updateInput(buf, pos, len);
            return null;
        }

        private static readonly System.Collections.Generic.IDictionary<int, NetManager.BeanDelegate>  _allbeans;
        private static readonly System.Collections.Generic.IDictionary<int, NetManager.HandlerDelegate> _allhandlers;

        private string _serverAddr;
        private int _serverPort;
        private string _userName;
        private Octets _userPass;
        private int _originalUserPassLength;
        private Octets _nonce;
        private RC4Filter _filter;
    }
}
