/*
 * Answers lookups against the server list held by ServerListFileTools and stores the currently
 * selected server id. Each lookup scans the list in order and returns null or -1 when the list is
 * absent or nothing matches. FindServerInfo follows transfer_server_id links until it reaches a
 * server that has none. GetRecommendServerId picks a recommended, visible server at random by
 * weight and maps its show id back to a server id. SetServerId stores the id and raises
 * OnServerSelected with it.
 */
using System;
using Unique;

namespace Client
{
    public static class GameServerSelector
    {
        public static event Action<int> OnServerSelected
        {
            add
            {
                _onServerSelected += value;
            }
            remove
            {
                _onServerSelected -= value;
            }
        }

        public static ServerInfo FindServerInfo(int serverId)
        {
            ServerInfo current = GetServerInfo(serverId);
            if (null != current)
            {
                if (current.transfer_server_id > 0)
                {
                    // Follows the transfer chain: for server 5 that transfers to 8, where server 8
                    // has no transfer, the result is the info for server 8.
                    return FindServerInfo(current.transfer_server_id);
                }
                return current;
            }
            // The warning fires for whichever id in the chain is missing, not only the id first
            // asked for.
            Console.Warning.WriteLine(Strings.Login.LogServerNotExist, serverId.ToString());
            return null;
        }

        public static ServerInfo GetServerInfo(int serverId)
        {
            if (null != _serverList)
            {
                var servers = _serverList.servers;
                for (int i = 0; i < servers.Count; i++)
                {
                    if (servers[i].server_id == serverId)
                    {
                        return servers[i];
                    }
                }
            }
            return null;
        }

        public static int GetRecommendServerId()
        {
            int showId = -1;
            if (null != _serverList)
            {
                var showIds = new System.Collections.Generic.List<int>();
                var weights = new System.Collections.Generic.List<int>();

                var servers = _serverList.servers;
                for (int i = 0; i < servers.Count; i++)
                {
                    // Only servers that are both recommended and shown take part; showIds and
                    // weights are filled together so they stay aligned by index.
                    if (servers[i].is_recommend && servers[i].is_show)
                    {
                        showIds.Add(servers[i].show_id);
                        weights.Add(servers[i].weight);
                    }
                }

                if (weights.Count > 0)
                {
                    int index = RandomUtility.Random(weights);
                    // The index returned by the weighted pick is range-checked before it is used.
                    if (index >= 0 && index < showIds.Count)
                    {
                        showId = showIds[index];
                    }
                }
            }

            // A show id of zero or below is treated as no recommendation, and the method returns
            // -1.
            if (showId > 0)
            {
                // Maps back through the show id, so when several servers share a show id the first
                // one in the list wins.
                return GetServerIdByShowId(showId);
            }
            return -1;
        }

        public static int GetFirstServerId()
        {
            int id = -1;
            if (null != _serverList)
            {
                var servers = _serverList.servers;
                for (int i = 0; i < servers.Count; i++)
                {
                    // Returns the first shown server in list order, or -1 if none is shown.
                    if (servers[i].is_show)
                    {
                        id = servers[i].server_id;
                        break;
                    }
                }
            }
            return id;
        }

        public static int GetServerIdByShowId(int showId)
        {
            int serverId = -1;
            if (null != _serverList)
            {
                var servers = _serverList.servers;
                for (int i = 0; i < servers.Count; i++)
                {
                    if (servers[i].show_id == showId)
                    {
                        serverId = servers[i].server_id;
                        break;
                    }
                }
            }
            return serverId;
        }

        /// <summary>
        /// Read on every access, so lookups always see the list most recently stored in
        /// ServerListFileTools.
        /// </summary>
        static ServerList _serverList
        {
            get
            {
                return ServerListFileTools.Instance.ServerListFile;
            }
        }

        public static int GetServerId()
        {
            return _serverId;
        }

        public static void SetServerId(int serverId)
        {
            _serverId = serverId;
            if (null != _onServerSelected)
            {
                // Subscribers are called right away with the new id, even when it equals the
                // previous one.
                _onServerSelected(_serverId);
            }
        }

        static Action<int> _onServerSelected;
        /// <summary>
        /// Stays 0 until SetServerId is called.
        /// </summary>
        static int _serverId;
    }
}
