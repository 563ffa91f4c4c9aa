/*
 * Keeps the state of one account login. AskLogin records the server id, username and server name,
 * then passes the address, port and credentials to GameLanraRelManager. ReplyLogin takes a
 * UserLoginRe and does three things: it sets the audit type in the config, moves to role select or
 * role create (or raises a re-login event on a reconnect), and stores the server level, rank level
 * and elevate value. Clear resets only the username and server name.
 */
using System;
using LanraRel.Bean;
using Unique;

namespace Client.Account
{
	[Lua.Wrappable]
    public class Account
    {
		private int _serverId;
		private int _serverLevel;
        private int _rankServerLevel;
        private int _elevate;        
        private string _currentUsername;
        private string _currentServerName;
        
        /// <summary>
        /// The value -1 marks server id, rank server level and elevate as not yet known, while
        /// server level starts at 1; getters in AccountManagerWrap and AccountManager.GetElevate
        /// expose these defaults as they are.
        /// </summary>
        public Account()
        {
            _serverId = -1;
            _serverLevel = 1;
            _rankServerLevel = -1;
            _elevate = -1;
            _currentUsername = string.Empty;
            _currentServerName = string.Empty;
        }

		public void AskGetRoleList()
		{
			Game.Instance.NetSend.Send_GetRoleList();
        }

		public void AskLogin(int serverId, string addr, int port, string username, string password, string servername)
		{
			_serverId = serverId;
			_currentUsername = username;
			_currentServerName = servername;
			GameLanraRelManager.Instance.ApplyLogin(addr, port, username, password);
        }

        public void ReplyLogin(UserLoginRe arg)
        {
			var config = ConfigFileTools.Instance.ConfigFile;
			if (config != null)
			{
				// An elevate of 1 selects Register and 0 selects Normal; any other value leaves
				// auditType unchanged, but the flag below is still set.
				if (arg.elevate == 1)
				{
					config.auditType = Metadata.AuditType.Register;
				}
				else if (arg.elevate == 0)
				{
					config.auditType = Metadata.AuditType.Normal;
				}

				ConfigFileTools.Instance.auditTypeInitedFromGameServer = true;
			}

			var netType = GameLanraRelManager.Instance.GetNetStateType();
			var isReconnect = netType == LanraRel.NetStateType.Reconnected;
			Console.WriteLine("user number = {0}, net_type = {1}", arg.userNum, netType);
			// On a fresh connection both login tasks are told of success, and userNum picks the
			// screen: 3 goes to role select, 0 goes to role create. On a reconnect no screen is
			// switched and only the re-login event is raised.
			if (!isReconnect)
			{
            ExtendedTaskManager.SendMessageEx(TaskManager.Instance, TaskType.AccountLoginTask, MessageType.AccountLoginSuccess, null);
            ExtendedTaskManager.SendMessageEx(TaskManager.Instance, TaskType.LoginQueuingTask, MessageType.AccountLoginSuccess, null);
            if (arg.userNum > 0)
            {
                Game.Instance.SwitchToRoleSelect();
            }
            else
            {
                Game.Instance.SwitchToRoleCreate();
			}
            }
			else
			{
				AccountManager.Instance.TriggerOnAccountReLoginSucceed();
			}

            // Stored after the event above, so re-login handlers, which run synchronously inside
            // TriggerOnAccountReLoginSucceed, still read the previous levels and elevate.
            _serverLevel = arg.serverLevel;
			_rankServerLevel = arg.rankServerLevel;
			_elevate = arg.elevate;

			SystemApi systemApi = default(SystemApi);
			systemApi.SetElevate(arg.elevate);
        }

        /// <summary>
        /// Server id, levels and elevate keep their values.
        /// </summary>
        public void Clear()
        {
            _currentUsername = string.Empty;
            _currentServerName = string.Empty;
        }

		public string CurrentUsername { get { return _currentUsername; } }
		
		public string CurrentServerName { get { return _currentServerName; } }

		public int ServerId { get { return _serverId; } }

		public int Elevate { get { return _elevate; } }

		public int ServerLevel { get { return _serverLevel; } }

		public int RankServerLevel { get { return _rankServerLevel; } }
    }

}
