/*
 * Keeps the client's table of PlayerInfo objects keyed by role ID in one static instance, along
 * with the host player and the add, change and remove events. Entries enter through AddPlayerInfo.
 * They leave through RemovePlayerInfo, which disposes them, or through Clear, which also detaches
 * every handler. The host player is set explicitly, with a fallback lookup by the account's
 * selected role. The pet helpers read pets through the host set by SetHostPlayerInfo.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Collections;

namespace Client
{

    [Lua.Wrappable]
    public class PlayerInfoManager
    {
        /// <summary>
        /// 玩家信息管理器单例
        /// </summary>
        public static readonly PlayerInfoManager Instance = new PlayerInfoManager();

        #region 事件

        /// <summary>
        /// 玩家信息添加事件
        /// </summary>
        public event Action<PlayerInfoManager, PlayerInfo> OnPlayerInfoAdded;

        /// <summary>
        /// 玩家信息改变事件
        /// </summary>
        public event Action<PlayerInfoManager, PlayerInfo> OnPlayerInfoChanged;

        /// <summary>
        /// 玩家信息移除事件（移除的Role编号）
        /// </summary>
        public event Action<PlayerInfoManager, Int64> OnPlayerInfoRemoved;

        #endregion

        private HostPlayerInfo _hostPlayerInfo;
        /// <summary>
        /// Sorted table keyed by role ID. Each role ID appears at most once because AddPlayerInfo
        /// refuses duplicates.
        /// </summary>
        private readonly SortedTable<Int64, PlayerInfo> _playerInfos = new SortedTable<Int64, PlayerInfo>();

        /// <summary>
        /// 添加一条玩家信息
        /// </summary>
        /// <param name="idRole"></param>
        /// <param name="playerInfo"></param>
        public PlayerInfo AddPlayerInfo(Int64 idRole, PlayerInfo playerInfo)
        {
            // A null playerInfo is ignored. On a duplicate ID the stored entry is kept and an
            // error is written. Either way the argument is returned, so adding 1001 twice hands
            // back the second object even though the table still holds the first.
            if (playerInfo != null)
            {
                if (!_playerInfos.ContainsKey(idRole))
                {
                    _playerInfos.Add(idRole, playerInfo);
                    if (OnPlayerInfoAdded != null)
                    {
                        OnPlayerInfoAdded(this, playerInfo);
                    }
                }
                else
                {
                    Console.Error.WriteLine("尝试向玩家信息管理器中添加一条已存在的信息，编号：" + idRole);
                }
            }
            return playerInfo;
        }

        /// <summary>
        /// 清空玩家对象数据
        /// </summary>
        public void Clear()
        {
            // Entries are dropped without Dispose, unlike in RemovePlayerInfo, and _hostPlayerInfo
            // keeps its value.
            if (this._playerInfos != null && this._playerInfos.Count > 0  )
            {
                this._playerInfos.Clear();
            }

            // 清楚消息处理器, 这里改成 != null 检测， 否则每次的引用都会设置或初始化
            if( OnPlayerInfoAdded != null )
            {
                OnPlayerInfoAdded = null;
            }
            if( OnPlayerInfoRemoved != null  )
            {
                OnPlayerInfoRemoved = null;
            }
            if( OnPlayerInfoChanged != null )
            {
                OnPlayerInfoChanged = null;
            }
        }

        /// <summary>
        /// 获取指定编号的玩家信息
        /// </summary>
        /// <param name="idRole"></param>
        public PlayerInfo GetPlayerInfo(Int64 idRole)
        {
            return _playerInfos.GetEx(idRole);
        }
        
        /// <summary>
        /// 移除指定编号的玩家信息
        /// </summary>
        /// <param name="idRole"></param>
        public bool RemovePlayerInfo(Int64 idRole)
        {
            // Dispose runs before the removal and the event after it, so handlers get only the ID
            // and the entry is already gone. A null lookup result counts as not found and returns
            // false.
            PlayerInfo playerInfo = GetPlayerInfo(idRole);
            if (playerInfo != null)
            {
                playerInfo.Dispose();
                _playerInfos.Remove(idRole);
                if (OnPlayerInfoRemoved != null)
                {
                    OnPlayerInfoRemoved(this, idRole);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置当前宿主玩家对象
        /// </summary>
        /// <param name="hostPlayerInfo"></param>
        public void SetHostPlayerInfo(HostPlayerInfo hostPlayerInfo)
        {
            // Raises OnPlayerInfoChanged on every call, even when the same object or null is
            // passed.
            _hostPlayerInfo = hostPlayerInfo;

            // 广播“玩家信息被改变了”事件
            if (OnPlayerInfoChanged != null)
            {
                OnPlayerInfoChanged(this, _hostPlayerInfo);
            }
        }

        /// <summary>
        /// 获取当前宿主玩家对象
        /// </summary>
        /// <returns></returns>
        public HostPlayerInfo GetHostPlayerInfo()
        {
            // Without an explicit host, it looks up the account's selected role (ID above 0) in
            // the table. That result is not cached, and it is null when the entry is missing or is
            // not a HostPlayerInfo.
            if (_hostPlayerInfo == null)
            {
                var currentRole = Account.AccountManager.Instance.CurrentRole;
                if (currentRole != null && currentRole.SelectedRoleId > 0)
                {
                    var idRole = currentRole.SelectedRoleId;
                    return GetPlayerInfo(idRole) as HostPlayerInfo;
                }
            }
            return _hostPlayerInfo;
        }

        //为单人守护、组队副本空位置、宠物抓宠空位置、斗兽大赛菜单 获取列表。
        public List<int> GetPetIds(PetCareerEnum petcareer,bool ignoreNotOwn = false)
        {
            List<int> petindexlist = new List<int>(32);
            // Reads _hostPlayerInfo directly rather than through GetHostPlayerInfo, so
            // SetHostPlayerInfo must have run, and the host's pets must be a HostPlayerPetsInfo.
            HostPlayerPetsInfo hostplayerpetsinfo = _hostPlayerInfo.Pets as HostPlayerPetsInfo;
            // SinglePetInfoList is sorted in place before filtering, so the returned IDs follow
            // the comparer order. PetCareerEnum.None matches any career, and ignoreNotOwn keeps only
            // owned pets.
            hostplayerpetsinfo.SinglePetInfoList.Sort(new SinglePetInfoComparerA());
            //先排序
            hostplayerpetsinfo.GetPetIds(ref petindexlist, s => ((petcareer == PetCareerEnum.None) || (s.Template.pet_career == (int)petcareer)) && (!ignoreNotOwn || s.Owned));
            return petindexlist;
        }

        public SinglePetInfo GetSinglePetInfo(int petId)
        {
            // Same precondition as GetPetIds: an explicitly set host whose pets are a
            // HostPlayerPetsInfo.
            HostPlayerPetsInfo hostplayerpetsinfo = _hostPlayerInfo.Pets as HostPlayerPetsInfo;
            return hostplayerpetsinfo.GetSinglePetInfo(petId);
        }

        public List<Int64> PlayerIdList
        {
            get
            {
                // Builds a new list on each read, so changing it does not affect the table. It is
                // empty when no players are stored.
                List<Int64> idList = new List<Int64>();
                if (_playerInfos != null && _playerInfos.Count > 0)
                {
                    foreach (var playerInfo in _playerInfos)
                    {
                        idList.Add(playerInfo.Key);
                    }
                }
                return idList;
            }
        }

    }
}
