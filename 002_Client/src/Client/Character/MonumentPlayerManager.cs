/*
 * Shows display-only player statues at fixed spots in the main city, one per MonumentType
 * category. The constructor reads the spots from the main city stage template by matching the
 * config's virtual monument ids against its monster entries. UpdateMonumentPlayers stores the
 * latest role list, and CreatePlayers spawns a scaled statue for each index that has a spot. For
 * each statue, a coroutine starts the show action and a per-category named counter is set.
 * DestroyPlayers removes every statue and stops the tracked coroutines.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Unique;


using Lua;

using Metadata;


using Client.Stages;
using Client.StageUnits;
using Client.BattleFSM;

namespace Client.Character
{
    public class MonumentPlayerManager
    {
        /// <summary>
        /// Values double as indexes into the role list, the spot lists and
        /// monumentButtonNamedCounterKeys; Count is the number of categories, not a category.
        /// </summary>
        public enum MonumentType
        {
            ArenaChampion = 0,
            HonorArenaChampion,
            GuildBattleChampion,

            Count
        }
        
        private List<LuaRoleShowInfo> _roleShowInfos = new List<LuaRoleShowInfo>();
        private Dictionary<MonumentType, PlayerUnit> _playerUnits = new Dictionary<MonumentType, PlayerUnit>();
        private List<Vector3> _positions = new List<Vector3>();
        private List<Quaternion> _rotations = new List<Quaternion>();
        private MonumentConfig _monumentConfig;
        
        private List<CoroutineItem> _coroutines = new List<CoroutineItem>();

        public static readonly MonumentPlayerManager Instance = new MonumentPlayerManager();

        /// <summary>
        /// Spots are read once, when the static Instance is initialised.
        /// </summary>
        private MonumentPlayerManager()
        {
            _InitMetadata();
            IsPlayersCreated = false;
            IsReceiveUpdateMonumentPlayers = false;
        }

        private void _InitMetadata()
        {
            var metadataManager = MetadataManager.Instance;
            int stageId = metadataManager.GetConfig<ClientConfig>().mainCityStageID;
            _monumentConfig = metadataManager.GetConfig<MonumentConfig>();
            var virtualMonumentIds = _monumentConfig.virtualMonumentIds;
            var stageUnits = metadataManager.GetTemplate<StageTemplate>(stageId).normalMonsterDatas;
            // Spots follow the order of virtualMonumentIds. An id with no matching stage unit is
            // skipped, which shifts every later spot down one index.
            for (int i = 0; i < virtualMonumentIds.Length; i++)
            {
                for (int j = 0; j < stageUnits.Count; j++)
                {
                    var stageUnit = stageUnits[j];
                    if (virtualMonumentIds[i] == stageUnit.id)
                    {
                        _positions.Add(stageUnit.position);
                        // Stage orientation is stored as Euler angles.
                        _rotations.Add(Quaternion.Euler(stageUnit.orientation));
                        break;
                    }
                }
            } 
        }

        #region 刷新数据，生成和销毁人物
        /// <summary>
        /// Only replaces the stored entries; nothing is spawned until CreatePlayers runs.
        /// </summary>
        public void UpdateMonumentPlayers(List<LuaRoleShowInfo> roleShowInfoContainer)
        {
            _roleShowInfos.Clear();
            _roleShowInfos.AddRange(roleShowInfoContainer);
        }

        public void CreatePlayers()
        {
            for (int i = 0; i < _roleShowInfos.Count; i++)
            {
                // Entries beyond the known spots are ignored; for example, 3 roles and 2 spots
                // create only indexes 0 and 1. Index i is cast directly to MonumentType.
                if (i < _positions.Count && i < _rotations.Count)
                {
                    _CreatePlayer((MonumentType)i, _roleShowInfos[i], _positions[i], _rotations[i]);
                }
            }
            IsPlayersCreated = true;
        }

        private void _CreatePlayer(MonumentType type, LuaRoleShowInfo roleShowInfo, Vector3 position, Quaternion rotation)
        {
            // A null entry or one with rid 0 or less gets no statue and sets its named counter to
            // 0; a spawned statue sets it to 1.
            if (roleShowInfo != null && roleShowInfo.rid > 0)
            {
                PlayerUnit playerUnit = _playerUnits.GetEx(type);
                if (playerUnit != null)
                {
                    // An earlier statue in this slot is destroyed first, so each category holds at
                    // most one unit.
                    _DestroyPlayer(type);
                    playerUnit = null;
                }
                // 单独处理
                roleShowInfo.equipedTitleId = 0;
                // Title, name and skill info are cleared on the LuaRoleShowInfo object itself,
                // which is the same object held in _roleShowInfos.
                roleShowInfo.rolename = string.Empty;
                roleShowInfo.luaSkillInfo = null;
                // AI id 0 is passed, and the statue is placed at its spot's position and rotation.
                var characterId = BattleFSMUtility.luaInstantiatePlayer2(roleShowInfo, 0, position, rotation, false);
                playerUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(characterId) as PlayerUnit;
                _playerUnits[type] = playerUnit;
                Player player = playerUnit.ClientCharacter as Player;
                // 隐藏翅膀
                player.ShowEquipGfx(false);
                // Statues are scaled by monumentScale from MonumentConfig.
                player.SetScale(_monumentConfig.monumentScale);

                player.RebuildCharacterData(true);

                playerUnit.InvisibleFromAI = true;
                
                player.ReceiveSkillEffect = false;
                player.GetSkillProcessor().DestroyAllPassiveSkills();
                
                // NPC光效问题
                player.ReplaceShaderToWithOutXRay();
                
                CoroutineItem coroutine = null;
                // The coroutine handle is kept so DestroyPlayers can kill it; a null handle is not
                // tracked.
                CoroutineManager.StartCoroutine(_CoMonumentPlayAction(player), out coroutine);
                if (coroutine != null)
                    _coroutines.Add(coroutine);
                GameStageManagerInstance.SetNamedCounter(_monumentConfig.monumentButtonNamedCounterKeys[(int)type], 1);
            }
            else
                GameStageManagerInstance.SetNamedCounter(_monumentConfig.monumentButtonNamedCounterKeys[(int)type], 0);
        }

        /// <summary>
        /// Checks once per frame until the model is ready, exists and has the stand action clip,
        /// then forces the configured show action; it keeps waiting as long as any of these is
        /// unmet.
        /// </summary>
        public IEnumerator _CoMonumentPlayAction(Player player)
        {
            while (!player.IsModelReady())
                yield return null;

            while (player.GetModel() == null)
                yield return null;

            var action = player.GetCommonActionName(player.GetCharacterData().StandAction);
            while (!player.GetModel().HasActionClip(action))
            {
                yield return null;
            }
            action = player.GetCommonActionName(_monumentConfig.showActionName);
            player.InputFSMEvent(new ForceActionEvent(action));
        }

        public void DestroyPlayers()
        {
            foreach (var playerUnit in _playerUnits.Values)
            {
                GameStageUnitManager.Instance.DestroyStageUnit(playerUnit);
            }

            _playerUnits.Clear();

            IsPlayersCreated = false;
            // Every tracked coroutine is killed, including finished ones, and the list is emptied.
            for (int i = 0; i < this._coroutines.Count; i++)
            {
                _coroutines[i].Kill();
            }
            this._coroutines.Clear();
        }

        private void _DestroyPlayer(MonumentType type)
        {
            if (_playerUnits.ContainsKey(type))
            {
                GameStageUnitManager.Instance.DestroyStageUnit(_playerUnits[type]);
                _playerUnits.Remove(type);
            }
        }
        #endregion

        // 判断是否是展示墓碑中的玩家（多处调用，每次遍历数量较少）
        public bool IsMonumentPlayer(int playerId)
        {
            if (_playerUnits != null)
            {
                // Checks every category key and compares that statue's player ID with playerId.
                for (MonumentType i = 0; i < MonumentType.Count; i++)
                {
                    if (_playerUnits.ContainsKey(i) && _playerUnits[i].player.ID == playerId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Set true by CreatePlayers and false by DestroyPlayers and by the constructor.
        /// </summary>
        public bool IsPlayersCreated
        {
            get;
            set;
        }
        
        /// <summary>
        /// This class only sets it to false, in the constructor.
        /// </summary>
        public bool IsReceiveUpdateMonumentPlayers
        {
            get;
            set;
        }
    }
}
