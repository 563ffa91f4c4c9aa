/*
 * Holds the chosen server's id, address, port and name for the login screen. It asks the current
 * account to log in using the credentials typed into the window. While shown, it also loads the
 * switch-account UI and destroys it on hide. Server selection resolves through transfer links in
 * the server list file. Until a server is selected, the id stays -1 and login requests are
 * ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
using Unique;
using Client.Resource;

namespace Client.UI.Controller
{
	public class UIUserLoginController : UIController<UIUserLoginWindow, UIUserLoginController>
	{
		public static bool isAutoLogin = true;

		public UIUserLoginController()
		{
            _serverId = -1;
			_serverIP = @"127.0.0.1";
			_serverPort = 29000;
			_serverName = string.Empty;
		}

		protected override string _WindowResource
		{
			get
			{
				return @"UIUserLoginWindow";
			}
		}

		protected override void _OnLoadImpl()
		{
		}

        static System.Action<UIRalvilorSwitchAccountController> _onSwitchAccountLoaded = null;
		protected override void _OnShowImpl()
		{
			UIControllerManager ui_manager = UIControllerManager.Instance;
            if (_onSwitchAccountLoaded == null)
			{
                // The delegate is created once and stored statically, so every show reuses the
                // same callback that makes the loaded switch-account controller visible.
                _onSwitchAccountLoaded = delegate(UIRalvilorSwitchAccountController controller)
				{
					controller.Visible = true;
				};
			}
            ui_manager.LoadUI<UIRalvilorSwitchAccountController>(_onSwitchAccountLoaded);
		}

		protected override void _OnHideImpl()
		{
			UIControllerManager ui_manager = UIControllerManager.Instance;
			ui_manager.DestroyController<UIRalvilorSwitchAccountController>();
		}

		protected override void _OnDisposeImpl()
		{
		}

		public override void Tick(float deltaTime)
		{
			if (_window != null)
			{
				_window.Tick(deltaTime);
			}
		}

		public void OnAccountLogin()
		{
			if (_window != null)
			{
				_window.OnAccountLogin();
			}
		}

		// 当前账号重新登录
		public void CurrentAccountAskLogin()
		{
			// Nothing happens until SelectServerById has found a server. The username and password
			// are read from the window, so the window must already be loaded.
			if (_serverId >= 0)
			{
				var account = Client.Account.AccountManager.Instance.CurrentAccount;
				account.AskLogin(@_serverId, @_serverIP, @_serverPort, @_window.UserName, @_window.Password, @_serverName);
			}
		}

		// 选择服务器
		public void SelectServerById(int serverId)
		{
			ServerInfo serverInfoX = _FindServerInfo(serverId);
			if (null != serverInfoX)
			{
				_serverId = serverInfoX.server_id;
				_serverIP = serverInfoX.ip;
				_serverPort = serverInfoX.port;
				_serverName = serverInfoX.name;
			}
			else
			{
				Console.Warning.WriteLine(@"[U]SelectServerById 服务器列表中没有 serverId = {0}", serverId.ToString());
			}
		}

		private ServerInfo _FindServerInfo(int serverId)
		{
			ServerInfo serverInfo = _GetServerInfo(serverId);
			if (null != serverInfo)
			{
				// Example: if server 5 has transfer_server_id 8 and server 8 has none, selecting 5
				// stores server 8's id, address, port and name. A missing link in the chain
				// returns null and leaves the selection unchanged.
				if (serverInfo.transfer_server_id > 0)
				{
					return _FindServerInfo(serverInfo.transfer_server_id);
				}
				else
				{
					return serverInfo;
				}
			}
			else
			{
				Console.Warning.WriteLine(@"[U]_FindServerInfo 服务器列表中没有 serverId = {0}", serverId.ToString());
			}
			return null;
		}

		private ServerInfo _GetServerInfo(int serverId)
		{
			ServerList serverList = ServerListFileTools.Instance.ServerListFile;
			if (null != serverList)
			{
				List<ServerInfo> infoList = serverList.servers;
				// A linear scan returns the first entry with the id, or null when there is no
				// match or no list file.
				for (int i = 0; i < infoList.Count; ++i)
				{
					if (infoList[i].server_id == serverId)
					{
						return infoList[i];
					}
				}
			}
			return null;
		}

		private int _serverId;
		private string _serverIP;
		private int _serverPort;
		private string _serverName;
	}
}
