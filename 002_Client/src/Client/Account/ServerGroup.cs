/*
 * Keeps one group of servers for a selection list as two parallel lists, one of display ids and
 * one of real ids, tagged with a group kind. AddServerId, Reverse and Clear always act on both
 * lists together, so position i in one list matches position i in the other. Subclasses supply the
 * group's heading from ServerConfig metadata: a fixed label for the logged-in and recommended
 * groups, and a range label for common groups built from a starting display id and a per-area
 * server count.
 */
using UnityEngine;
using System.Collections.Generic;
using Unique;
using Client.UI.Window;
using Metadata;

namespace Client.Account
{
    public class ServerGroupBase
    {
        public ServerGroupEnum _serverGroupEnum;
        /// <summary>
        /// Parallel to _Ids: the entry at each index in both lists describes the same server.
        /// </summary>
        protected List<int> _showIds;
        protected List<int> _Ids;

        public ServerGroupBase(ServerGroupEnum serverGroupEnum)
        {
            _showIds = new List<int>();
            _Ids = new List<int>();
            _serverGroupEnum = serverGroupEnum;
        }

        public virtual string GetName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Appends to both lists in one call so their indexes stay paired.
        /// </summary>
        public void AddServerId(int showId, int Id)
        {
            _showIds.Add(showId);
            _Ids.Add(Id);
        }

        /// <summary>
        /// 倒序
        /// </summary>
        public virtual void Reverse()
        {
            // Both lists are reversed so the pairing by index survives the reorder.
            _showIds.Reverse();
            _Ids.Reverse();
        }

        public List<int> GetShowIdList()
        {
            // Returns the list object itself, so a caller that changes it changes this group.
            return _showIds;
        }

        public List<int> GetIdList()
        {
            return _Ids;
        }

        public void Clear()
        {
            _showIds.Clear();
            _Ids.Clear();
        }

        public ServerGroupEnum ServerGroupEnum
        {
            get
            {
                return _serverGroupEnum;
            }
        }
    }

    public class MyGroup : ServerGroupBase
    {
        public MyGroup()
            : base(ServerGroupEnum.MyServer)
        {

        }

        public override string GetName()
        {
            var serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>(false);
            if (null != serverConfig)
            {
                // Falls back to an empty heading below when the config cannot be loaded.
                return serverConfig.server_logged.text;
            }
            return string.Empty;
        }

        /// <summary>
        /// Left empty so the logged-in group keeps the order it was filled in, while the other
        /// groups can be reversed.
        /// </summary>
        public override void Reverse()
        {
        }
    }

    public class RecommendGroup : ServerGroupBase
    {
        public RecommendGroup()
            : base(ServerGroupEnum.RecommendServer)
        {

        }

        public override string  GetName()
        {
            var serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>(false);
            if (null != serverConfig)
            {
                return serverConfig.server_recommend.text;
            }
            return string.Empty;
        }

        public override void Reverse()
        {
            base.Reverse();
        }
    }

    public class CommonGroup : ServerGroupBase
    {
        /// <summary>
        /// First display id covered by this group; the last one is derived from it in MaxShowId.
        /// </summary>
        int _minShowId;
        ServerConfig _serverConfig;

        public CommonGroup(int minShowId)
            : base(ServerGroupEnum.CommonServer)
        {
            _minShowId = minShowId;
        }

        public override string GetName()
        {
            // Caches the config in _serverConfig, which AreaServerNum then reuses instead of
            // fetching it again.
            _serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>(false);
            if (null != _serverConfig)
            {
                // The config text is used as a format string, with MinShowId and MaxShowId as its
                // two arguments.
                return string.Format( _serverConfig.server_area.text, MinShowId, MaxShowId);
            }
            return string.Empty;
        }

        public override void Reverse()
        {
            base.Reverse();
        }

        public int MaxShowId
        {
            get
            {
                // Range end is inclusive: with a start of 11 and 10 servers per area this gives 11
                // + 10 - 1 = 20.
                return _minShowId + AreaServerNum - 1;
            }
        }

        public int MinShowId
        {
            get
            {
                return _minShowId;
            }
        }

        int AreaServerNum
        {
            get
            {
                if (null == _serverConfig)
                {
                    _serverConfig = MetadataManager.Instance.GetConfig<ServerConfig>(false);
                }
                if (null != _serverConfig)
                {
                    return _serverConfig.area_server_num;
                }
                // Without a config the area size falls back to 10, so MaxShowId still yields a
                // range.
                return 10;
            }
        }
    }
}
