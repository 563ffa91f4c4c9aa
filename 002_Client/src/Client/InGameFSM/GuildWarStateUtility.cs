using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Client.BattleFSM;
using Client.Character;
using Client.StageUnits;

namespace Client.InGameFSM
{
    /// <summary>
    /// Script-facing helper for the guild war scene. Scripts hand it the scene info: the footstone
    /// and chest monster ids (fsIds) with their kind (types: 0 footstone, 1 chest) and re-seize cd
    /// finish time (cds, UTC seconds), and the roles holding the footstones (roleShowInfos, in the
    /// order of fsIds). A player figure stands on each held footstone.
    /// </summary>
    [Lua.Wrappable]
    public class GuildWarStateUtility
    {
        public static GuildWarStateUtility Instance = new GuildWarStateUtility();

        private const int kFootStone = 0;
        private const int kChest = 1;

        private GuildWarSceneInfo _info;
        private readonly Dictionary<int, PlayerUnit> _players = new Dictionary<int, PlayerUnit>();

        public void Init()
        {
            Clear();
        }

        public void OnEnter()
        {
            Init();
        }

        public void OnExit()
        {
            Clear();
        }

        public void Tick(float deltaTime)
        {
        }

        /// <summary>
        /// Forgets the scene info and removes the footstone figures.
        /// </summary>
        public void Clear()
        {
            foreach (var playerUnit in _players.Values)
            {
                GameStageUnitManager.Instance.DestroyStageUnit(playerUnit);
            }
            _players.Clear();
            _info = null;
        }

        /// <summary>
        /// Takes new scene info and puts a figure of each holding role on its footstone.
        /// </summary>
        public void UpdateFootStones(GuildWarSceneInfo info)
        {
            Clear();
            _info = info;
            for (int i = 0; i < info.fsIds.Count; i++)
            {
                var showInfo = GetShowInfo(info.fsIds[i]);
                var stone = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(info.fsIds[i]) as BattleStageUnit;
                if (showInfo != null && showInfo.rid > 0 && stone != null && stone.ClientCharacter != null)
                {
                    var position = stone.ClientCharacter.GetPosition();
                    var characterId = BattleFSMUtility.luaInstantiatePlayer2(showInfo, 0, position, Quaternion.identity, false);
                    var playerUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(characterId) as PlayerUnit;
                    _players[info.fsIds[i]] = playerUnit;
                    Unique.CoroutineManager.StartCoroutine(_CoMonumentPlayAction(playerUnit.player, position));
                }
            }
        }

        /// <summary>
        /// Waits for the figure's model, then puts it on the target.
        /// </summary>
        public IEnumerator _CoMonumentPlayAction(Player player, Vector3 playerTarget)
        {
            while (!player.IsModelReady())
                yield return null;
            player.SetPosition(playerTarget, Space.World);
        }

        private int _IndexOf(int monsterId, int kind)
        {
            if (_info == null)
                return -1;
            int index = _info.fsIds.IndexOf(monsterId);
            return index >= 0 && index < _info.types.Count && _info.types[index] == kind ? index : -1;
        }

        public bool IsFootStone(int monsterId)
        {
            return _IndexOf(monsterId, kFootStone) >= 0;
        }

        public bool IsChest(int monsterId)
        {
            return _IndexOf(monsterId, kChest) >= 0;
        }

        public bool IsChest(Monster monster)
        {
            return IsChest(monster.ID);
        }

        /// <summary>
        /// A chest shows its bar once its cd has run out.
        /// </summary>
        public bool ShowChest(int monsterId)
        {
            return IsChest(monsterId) && GameSyncTimeManager.Instance.GetTimeSpanToNow(GetCD(monsterId)).TotalSeconds <= 0;
        }

        /// <summary>
        /// Drops the cds that have run out, so those units count as having none.
        /// </summary>
        public void RefreshChest()
        {
            for (int i = 0; _info != null && i < _info.cds.Count; i++)
            {
                if (GameSyncTimeManager.Instance.GetTimeSpanToNow(_info.cds[i] * 1000L).TotalSeconds <= 0)
                    _info.cds[i] = 0;
            }
        }

        public bool IsFsPlayer(int playerId)
        {
            foreach (var playerUnit in _players.Values)
            {
                if (playerUnit != null && playerUnit.player.ID == playerId)
                    return true;
            }
            return false;
        }

        public Player GetPlayer(int monsterId)
        {
            PlayerUnit playerUnit;
            return _players.TryGetValue(monsterId, out playerUnit) && playerUnit != null ? playerUnit.player : null;
        }

        /// <summary>
        /// The figures stand at their own size, so their titles keep the normal height.
        /// </summary>
        public float GetTitleHeightScale(int monsterId)
        {
            return 1f;
        }

        public LuaRoleShowInfo GetShowInfo(int monsterId)
        {
            int index = _info != null ? _info.fsIds.IndexOf(monsterId) : -1;
            return index >= 0 && index < _info.roleShowInfos.Count ? _info.roleShowInfos[index] : null;
        }

        /// <summary>
        /// The cd finish time in UTC milliseconds; 0 when the unit has none.
        /// </summary>
        public long GetCD(int monsterId)
        {
            int index = _info != null ? _info.fsIds.IndexOf(monsterId) : -1;
            return index >= 0 && index < _info.cds.Count ? _info.cds[index] * 1000L : 0;
        }

        /// <summary>
        /// The longest cd, in seconds, counted from the info's update time.
        /// </summary>
        public int GetMaxReseizeCD()
        {
            int max = 0;
            if (_info != null)
            {
                foreach (int cd in _info.cds)
                    max = Mathf.Max(max, cd - _info.updateTime);
            }
            return max;
        }

        /// <summary>
        /// The name of the guild holding the footstone; empty when none holds it.
        /// </summary>
        public string GetFsName(int monsterId)
        {
            var showInfo = GetShowInfo(monsterId);
            return showInfo != null && showInfo.rid > 0 ? showInfo.guildName : string.Empty;
        }

        public int GetCurTerritoryId()
        {
            return _info != null ? _info.territoryId : 0;
        }

        public bool IsGuildWarActive()
        {
            return _info != null;
        }
    }
}
