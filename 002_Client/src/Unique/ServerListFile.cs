/*
 * Keeps the server list parsed from downloaded JSON and resolves display names and status labels
 * for servers. ServerList and ServerInfo are the JsonUtility-serializable shapes.
 * ServerListFileTools is a shared instance that holds the last non-empty parsed list. For unknown
 * ids it falls back to metadata templates and then a Lua call. Suffix and status text come from a
 * lazily loaded ServerConfig, indexed by each server's numeric fields.
 */
using System;

namespace Unique {
using Metadata;
using System.Collections.Generic;
using UnityEngine;

	[Serializable]
	public class ServerList {
		public List<ServerInfo> servers;

		/// <summary>
		/// Starts with an empty list, so the fallback returned by ServerListFile can be iterated
		/// without a null check.
		/// </summary>
		public ServerList() {
			servers = new List<ServerInfo>();
		}
	}

	[Serializable]
	public class ServerInfo {
		public int id;//序列ID
		public int show_id;//显示id
		public int server_id;//游戏服务器ID
		public int transfer_server_id;//请求服务器列表的服务器id，在服务器列表中后5位则为转换id
		public string name;//服务器名称
		public string ip;//IP
		public int port;//端口
		public bool is_show;//是否在列表显示
		public bool is_open;//是否开启
		public bool is_new;//是否新服
		public bool is_recommend;//是否推荐
		public int weight;//权重
		public int server_suffix;//区域标识_后缀id
		public int server_status;//服务器特性_状态id
		public string not_open_hint;//当服务器未开启时，显示的提示信息
		public string merge_servers;//合服后子服务器id

		public ServerInfo() {
			id = 1;
			show_id = 14;
			server_id = 86014;
			name = Unique.Localization.Instance.GetValue(26968);
			ip = Unique.Localization.Instance.GetValue(26980);
			port = 25014;
			is_show = true;
			is_open = true;
			is_new = true;
			is_recommend = true;
			weight = 20;
			not_open_hint = string.Empty;
			merge_servers = string.Empty;
		}
	}

	[Lua.WrappableAttribute]
	public class ServerListFileTools {
		public static ServerListFileTools Instance = new ServerListFileTools();
		public ServerListFileTools() {
			_txtName = Unique.Localization.Instance.GetValue(27012);
		}

		/// <summary>
		/// Null bytes are logged and ignored. A parse that yields no servers also keeps the earlier
		/// list, so an empty download never replaces a loaded list.
		/// </summary>
		public void CreateServerListFile(byte[] bytes) {
			if (bytes == null) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(27046));
				return;
			}
			string jsonStr = bytes.ToUtf8Ex();
			ServerList tempData = JsonUtility.FromJson<ServerList>(jsonStr);
			if (tempData.servers != null && tempData.servers.Count > 0) {
				_serverList = tempData;
			} else {
				Console.Warning.WriteLine(Unique.Localization.Instance.GetValue(27166));
			}
		}

		/// <summary>
		/// Looks in three places in order: the loaded list by server_id, then a metadata template
		/// with that id, then a Lua function's result.
		/// </summary>
		public string GetNameByServerId(int id) {
			var servers = _serverList != null ? _serverList.servers : new List<ServerInfo>();
			for (int i = 0; i < servers.Count; i++) {
				if (servers[i].server_id == id) {
					return servers[i].name;
				}
			}
			ServerInformationTemplate serverTemplate = Metadata.MetadataManager.Instance.GetTemplate<ServerInformationTemplate>(id);
			if (serverTemplate != null) {
				return serverTemplate.name;
			}
			// Last resort: calls a Lua function and reads one string field of the returned table.
			var luaFunction = Lua.LuaManager.Instance.GetLuaFunction(Unique.Localization.Instance.GetValue(9964));
			LuaInterface.LuaTable table = luaFunction.CallFunc(Unique.Localization.Instance.GetValue(27318))
												.GetObject() as LuaInterface.LuaTable;
			string result = table[Unique.Localization.Instance.GetValue(27340)] as string;
			return result;
		}

		public string GetServerName(ServerInfo server) {
			if (server == null) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(27396));
				return string.Empty;
			}
			string suffix = string.Empty;
			if (_serverList != null) {
				var id = server.server_suffix;
				var suffix_list = serverConfig.suffix_list;
				// A negative or out-of-range suffix index adds no suffix. For example,
				// server_suffix 5 with three suffixes returns the bare name.
				if (id >= 0 && id < suffix_list.Count) {
					suffix = suffix_list[id];
				}
			}
			return server.name + suffix;
		}

		/// <summary>
		/// Returns an empty string when no list has been loaded or when server_status is outside
		/// status_list.
		/// </summary>
		public string GetServerStatus(ServerInfo server) {
			string status = string.Empty;
			if (_serverList != null) {
				var id = server.server_status;
				var status_list = serverConfig.status_list;
				if (id >= 0 && id < status_list.Count) {
					status = status_list[id];
				}
			}
			return status;
		}

		public string ServerListFileUrl {
			get {
				var url = ConfigFileToolsEx.GetServerListFileUrl();
				if (string.IsNullOrEmpty(url)) {
					url = Client.DownloadUtility.GetProductUrl2(_txtName);
				}

				// Appends only the seconds component of the elapsed time to the URL, not the
				// total.
				var seconds = DateTime.Now.Subtract(DateTime.Parse(Unique.Localization.Instance.GetValue(24250))).Seconds;
				return string.Format(Unique.Localization.Instance.GetValue(26450), url, seconds);
			}
		}

		/// <summary>
		/// Never returns null. When nothing has been parsed, it logs an error and stores an empty
		/// list.
		/// </summary>
		public ServerList ServerListFile {
			get {
				if (_serverList == null) {
					Console.Error.WriteLine(Unique.Localization.Instance.GetValue(27508));
					_serverList = new ServerList();
				}
				return _serverList;
			}
		}

		public ServerConfig serverConfig {
			get {
				// Loaded on first access and cached. A null result is loaded again on the next
				// access.
				if (_serverConfig == null) {
					_serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>(false);
				}
				return _serverConfig;
			}
		}

		private ServerConfig _serverConfig;
		private ServerList _serverList;
		private string _txtName;
	}
}
