/*
 * Keeps per-stage loot records for the client and runs the live pickup loop for dropped items.
 * CacheAllLootData splits the stage-entry message into one StageLootRawData per stage by decoding
 * keys of the form stageID * 10000 + pointID. LoadLootData later replays one stage's record into
 * the base loot manager and the simulator. CacheLoots stores per-stage snapshots of picked and
 * dropped IDs, and GetAllPickedLoot merges them back into stage-encoded keys. Tick advances
 * dropped items, collects pickups, drives auto-pick animations and shows queued monster drops.
 * Clear unsubscribes the monster-death handlers that Init subscribes, and the memento methods save
 * and restore the dropped items on the ground.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

using Client.Character;
using Client.GameEvent;
using Client.Loot;
using Client.Simulator;
using Client.Stages;
using Client.StageUnits;
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.Loot;
using Unique.UIEngine;

namespace Client
{
    /// <summary>
    /// 热血江湖游戏中战利品管理器。战利品的信息是从关卡中获取，并且保存到本地，用于服务器当机掉线之后，重上的时候保存战利品现场。
    /// </summary>
    public class GameLootManager : ClientLootManager, IDisposable, ITickable, IMemento
    {
        #region 成员变量

        /// <summary>
        /// Gates Tick. Through the Active setter, a change is also pushed to every live dropped
        /// item.
        /// </summary>
        private bool _active = true;
        private static string _pickupDroppedItemHintString;

        /// <summary>
        /// Reused every Tick. Keys are gathered while _droppedItems is being enumerated and are
        /// picked only after that enumeration ends.
        /// </summary>
        private List<int> _temp_picked = new List<int>();
        /// <summary>
        /// Stays empty. Its enumerator is returned by GetFirstCompletedLootItems when the current
        /// stage has no record.
        /// </summary>
        private List<DropItemInfoConverter> _temp_firstLoot = new List<DropItemInfoConverter>();

        /// <summary>
        /// Holds a squared distance so Tick can compare it to sqrMagnitude without a square root.
        /// Init replaces the default with the square of the configured radius, so a radius of 1.5
        /// becomes 2.25.
        /// </summary>
        private float _pickItemRadiusSqr = 2.0f;
        /// <summary>
        /// A margin in screen pixels. An item whose screen position lies within this distance of
        /// any screen edge is auto-picked.
        /// </summary>
        private float _autoPickItemDistance = 150.0f;

        /// <summary>
        /// Set by the AfterMonsterDead event and reset by Tick once no dropped items remain. While
        /// it is set, every pickable item outside a secret room is auto-picked, wherever it is on
        /// screen.
        /// </summary>
        private bool _autoPickedAfterBossDead = false;

        /// <summary>
        /// Backs AutoPickSwitch. When it is false, Tick does no auto-picking and items are taken
        /// only by walking within the pick radius.
        /// </summary>
        private bool _autopickSwitch = true;

        private List<StageUnitMetadata> _secretRoomBreakable = null;

        /// <summary>
        /// Splits combined keys. For example, key 30512 decodes to stage 3 (30512 / 10000) and
        /// point 512 (30512 % 10000). Point IDs must stay below 10000 to survive the round trip.
        /// </summary>
        public static readonly int s_UnitIDRangeMask = 10000;
        /// <summary>
        /// A constant switch. Every console logging block in this class sits behind it.
        /// </summary>
        private static readonly bool ShowStageLoots = false;

        /// <summary>
        /// Cached loot data for one stage. Its birth point keys hold point IDs with the stage part
        /// already removed.
        /// </summary>
        public class StageLootRawData
        {
            //战利品出生点信息
            public List<int> pointInfoKeys;
            /// <summary>
            /// A parallel list to pointInfoKeys: entry i here belongs to key i there. Every add or
            /// removal must touch both lists at the same index.
            /// </summary>
            public List<BornPointInfoConverter> pointInfoValues;
            //传送门的目标关卡ID
            public Dictionary<int, int> subStageInfos;

            //需要移除的怪物组
            public List<int> removedGroupIDs;

            //地图中，时空钥匙的数量
            public int clockGear;

            /// <summary>
            /// First-clear drops of the entered stage. CacheAllLootData also appends them to the
            /// matching birth point's drop list.
            /// </summary>
            public List<DropItemInfoConverter> firstCompletedLootItems;

            /// <summary>
            /// Creates every collection up front so callers can append without null checks.
            /// clockGear starts at 0.
            /// </summary>
            public StageLootRawData()
            {
                pointInfoKeys = new List<int>();
                pointInfoValues = new List<BornPointInfoConverter>();
                subStageInfos = new Dictionary<int, int>();

                removedGroupIDs = new List<int>();

                firstCompletedLootItems = new List<DropItemInfoConverter>();
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Registers this object as the shared LootManager.Instance, so the most recently
        /// constructed manager is the one found through Instance.
        /// </summary>
        public GameLootManager() : base()
        {
            LootManager.Instance = this;
        }

        /// <summary>
        /// Hides the base Instance. It returns null when the registered LootManager is not a
        /// GameLootManager.
        /// </summary>
        public new static GameLootManager Instance
        {
            get
            {
                return LootManager.Instance as GameLootManager;
            }
        }

        #endregion

        /// <summary>
        /// Only runs Clear. The per-stage dictionaries are left as they are.
        /// </summary>
        public void Dispose()
        {
            Clear();
        }

        #region 添加战利品信息

        //cache a monster which is configed for a loot.
        public void CacheMonster(List<int> pointInfoKeys, List<int> monsterTemplateIDContainer)
        {
            // Reads pointInfoKeys and monsterTemplateIDContainer as parallel lists, so the second
            // must be at least as long as the first.
            for (int i = 0; i < pointInfoKeys.Count; i++)
            {
                int key = pointInfoKeys[i];
                // For example, key 20045 gives point 45 in stage 2.
                int pointID = key % s_UnitIDRangeMask; //注意，这是分发过的PointID
                int stageID = key / s_UnitIDRangeMask; //反算StageID

                //只缓存怪物Metadata，不缓存业务信息，也就是掉落信息
                var info = new BornPointInfoConverter(monsterTemplateIDContainer[i], new List<DropItemInfoConverter>(), 0L);

                var data = _GetOrCreateStageLootRawData(stageID);

                //有可能会存在同一个出生点存两个信息的情况，所以必须先清除重复项
                if (data.pointInfoKeys.Contains(pointID))
                {
                    // Keeps a single entry per point. The older pair is removed from both lists at
                    // the same index, and the new pair is appended at the end.
                    int index = data.pointInfoKeys.IndexOf(pointID);
                    data.pointInfoKeys.RemoveAt(index);
                    data.pointInfoValues.RemoveAt(index);
                }

                data.pointInfoKeys.Add(pointID);
                // Stores a clone, so the local info object is not the one kept in the record.
                data.pointInfoValues.Add(info.Clone());
            }
        }

        public void CacheRemovedGroup(int stageID, List<int> removedGroupIds)
        {
            // A null or empty list creates no stage record. IDs already present are appended
            // again, not filtered.
            if (removedGroupIds != null && removedGroupIds.Count > 0)
            {
                var data = _GetOrCreateStageLootRawData(stageID);
                data.removedGroupIDs.AddRange(removedGroupIds);
            }
        }

        /// <summary>
        /// 缓存地图上的数据
        /// </summary>
        /// <param name="arg"></param>
        public void CacheAllLootData(EnterStageConverter arg)
        {
            // Clear resets the live loot state and also unsubscribes the monster-death handlers.
            // ClearMultiStageLootDatas then drops every stage record, so this message fully
            // replaces all earlier cached data.
            Clear(); //清除本地缓存
            ClearMultiStageLootDatas(); //清除多地图数据缓存

            //首通掉落
            if (arg.firstSuccessDropItems != null)
            {
                // The entered stage gets its first-clear list even when no birth points arrive.
                var data = _GetOrCreateStageLootRawData(arg.stageId);
                data.firstCompletedLootItems.AddRange(arg.firstSuccessDropItems);
            }

            //怪物出生信息
            if (arg.pointInfoKeys.Count > 0 && arg.pointInfoKeys.Count == arg.pointInfoValues.Count)
            {
                // Runs only when both lists are non-empty and the same length. Mismatched lengths
                // skip every birth point without an error.
                for (int i = 0; i < arg.pointInfoKeys.Count; i++)
                {
                    int key = arg.pointInfoKeys[i];
                    int pointID = key % s_UnitIDRangeMask; //分发之后的出生点ID
                    int stageID = key / s_UnitIDRangeMask; //根据出生点编号反算出关卡编号
                    var info = arg.pointInfoValues[i];
                    var data = _GetOrCreateStageLootRawData(stageID);

                    if (data.pointInfoKeys.Contains(pointID))
                    {
                        int index = data.pointInfoKeys.IndexOf(pointID);
                        data.pointInfoKeys.RemoveAt(index);
                        data.pointInfoValues.RemoveAt(index);
                    }

                    data.pointInfoKeys.Add(pointID);
                    data.pointInfoValues.Add(info.Clone());

                    //检查这个出生点信息，是不是首通掉落信息
                    var stage = ClientStageManager.Instance.GetClientStageTemplate(arg.stageId, (LevelDifficulty)arg.difficulty);
                    // Matches only the entered stage's designated first-clear point. With stageId
                    // 5 and a template point of 12, key 50012 matches, while 60012 does not
                    // because it decodes to stage 6.
                    if (stage != null && stage.firstCompletedLootStageUnitMetadateID == pointID && arg.stageId == stageID && arg.firstSuccessDropItems != null)
                    {
                        // The last index is the pair appended just above. The drops go into the
                        // stored clone, not into arg's info.
                        int index = data.pointInfoValues.Count - 1; //刚刚加进去的那个
                        data.pointInfoValues[index].dropItemInfo.AddRange(arg.firstSuccessDropItems);
                    }
                }
            }

            //传送门的信息
            if (arg.subStagePointKeys.Count > 0 && arg.subStagePointKeys.Count == arg.subStagePointValues.Count)
            {
                // Maps a portal unit to its target stage. A repeated key for the same point
                // overwrites the earlier target.
                for (int i = 0; i < arg.subStagePointKeys.Count; i++)
                {
                    int key = arg.subStagePointKeys[i];
                    int pointID = key % s_UnitIDRangeMask;
                    int stageID = key / s_UnitIDRangeMask;
                    int value = arg.subStagePointValues[i];

                    var data = _GetOrCreateStageLootRawData(stageID);
                    data.subStageInfos[pointID] = value;
                }
            }

            //需要移除的怪物组信息的缓存
            if (arg.removedGroupIds.Count > 0)
            {
                // Each entry names its own stage, so removed groups may land in records other than
                // the entered stage's.
                foreach (var info in arg.removedGroupIds)
                {
                    int stageID = info.stageID;
                    var removedGroupIDs = info.removedGroups;

                    var data = _GetOrCreateStageLootRawData(stageID);
                    data.removedGroupIDs.AddRange(removedGroupIDs);
                }
            }

            //时空钥匙数量的缓存
            if (arg.clockGet > 0)
            {
                // Only a positive count is stored. Otherwise the record keeps its previous value,
                // which is 0 for a new record.
                var data = _GetOrCreateStageLootRawData(arg.stageId);
                data.clockGear = arg.clockGet;
            }

            #region log

            if (ShowStageLoots)
            {
                foreach (var pair in _multiStageLootDatas)
                {
                    int stageID = pair.Key;
                    var info = pair.Value;
                    var pointKeysText = new StringBuilder();
                    foreach (int key in pair.Value.pointInfoKeys)
                    {
                        pointKeysText.Append(key.ToString());
                        pointKeysText.Append(", ");
                    }
                    var removedGroupIDsText = new StringBuilder();
                    foreach (int key in pair.Value.removedGroupIDs)
                    {
                        removedGroupIDsText.Append(key.ToString());
                        removedGroupIDsText.Append(", ");
                    }

                    Console.WriteLine("击杀怪物后缓存信息：场景ID：{0}，缓存的战利品数量：{1}，{2}，缓存的掉落战利品ID列表：{3}", stageID, info.pointInfoKeys.Count, pointKeysText, removedGroupIDsText);
                }
            }

            #endregion
        }

        /// <summary>
        /// 缓存当前场景地图中，捡起的和掉落的战利品
        /// 如果是退出之前的场景，不需要传递进来
        /// </summary>
        public void CacheLoots(int stageID)
        {
            // Both snapshots overwrite any earlier snapshot for stageID. This is what lets loot
            // state survive a later switch of stage.
            _CachePickedItems(stageID);
            _CacheDroppedLoots(stageID);
        }

        private void _CachePickedItems(int stageID)
        {
            var loots = _GetPickedLoots();
            // Stores IDs exactly as the base manager holds them, without the stage offset that
            // GetAllPickedLoot adds later.
            _multiStagePickedLoots[stageID] = loots;

            #region log

            if (ShowStageLoots)
            {
                var sb = new StringBuilder();
                foreach (var key in loots)
                {
                    sb.Append(key.ToString());
                    sb.Append(", ");
                }
                Console.WriteLine("缓存捡起战利品：\n场景ID：{0}，已捡起战利品数量：{1}，已捡起的掉落战利品ID列表：{2}", stageID, loots.Length, sb);
            }

            #endregion
        }

        private void _CacheDroppedLoots(int stageID)
        {
            var loots = _GetDroppedLoots();
            // Like the picked snapshot, this replaces any earlier dropped-loot array for the
            // stage.
            _multiStageDroppedLoots[stageID] = loots;

            #region log

            if (ShowStageLoots)
            {
                var sb = new StringBuilder();
                foreach (var key in loots)
                {
                    sb.Append(key.ToString());
                    sb.Append(", ");
                }
                Console.WriteLine("缓存掉落战利品：\n场景ID：{0}，已掉落战利品数量：{1}，已掉落的战利品ID列表：{2}", stageID, loots.Length, sb);
            }

            #endregion
        }

        public Int32[] GetAllPickedLoot()
        {
            // Snapshots the current stage first, so pickups made in this stage are part of the
            // result.
            int currStageID = GameStageManager.Instance.CurrentStageID;
            Instance.CacheLoots(currStageID);

            #region Merge the data to one array
            // Two passes over the same dictionary: this one sums the lengths to size the array,
            // and the next copies. Null snapshots, which _GetOrCreateStageLootRawData stores for
            // new records, are skipped in both passes.
            int length = 0;
            foreach (var info in _multiStagePickedLoots)
            {
                var stageLoots = info.Value;
                if (stageLoots != null)
                {
                    length += stageLoots.Length;
                }
            }
            var picked = new int[length];

            int start = 0;
            foreach (var stagePair in _multiStagePickedLoots)
            {
                int stageID = stagePair.Key;
                var stageLoots = _multiStagePickedLoots[stageID];
                if (stageLoots != null)
                {
                    for (int i = 0; i < stageLoots.Length; i++)
                    {
                        // Re-encodes each ID with its stage. For example, ID 17 in stage 4 becomes
                        // 40017, the same form that CacheAllLootData decodes. Stages appear in
                        // dictionary enumeration order.
                        picked[start + i] = stageLoots[i] + (stageID * s_UnitIDRangeMask);
                    }
                    start += stageLoots.Length;
                }
            }
            #endregion

            if (ShowStageLoots)
            {
                var sb = new StringBuilder();
                foreach (int key in picked)
                {
                    sb.Append(key.ToString());
                    sb.Append(", ");
                }
                Console.WriteLine("捡起时，存在本地的战利品ID，场景ID{0}，总数量：{1}，具体ID：{2}", currStageID, picked.Length, sb);
            }
            return picked;
        }
        #endregion

        #region 获取战利品信息


        /// <summary>
        /// Returns 0 when the stage has no record.
        /// </summary>
        public int GetMaxClockGearCount(int stageID)
        {
            StageLootRawData rawData = null;
            if (_multiStageLootDatas.TryGetValue(stageID, out rawData))
            {
                return rawData.clockGear;
            }
            return 0;
        }

        /// <summary>
        /// Walks the group's units in the current stage template and returns on the first unit with
        /// a birth point. It returns false when there is no current stage.
        /// </summary>
        public bool HasBirthPointByGroup(int groupID)
        {
            if (GameStageManager.Instance != null && GameStageManager.Instance.CurrentClientStage != null)
            {
                var units = GameStageManager.Instance.CurrentClientStage.template.GetStageUnitMetadataList(groupID);
                for (int i = 0; i < units.Count; i++)
                {
                    if (HasBirthPoint(units[i].id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 检查和执行数据更新操作
        /// <summary>
        /// Does nothing for a stage without a record. Entries with neither money nor items are
        /// registered only as birth points.
        /// </summary>
        public void LoadLootData(int stageID)
        {
            StageLootRawData rawData = null;
            if (_multiStageLootDatas.TryGetValue(stageID, out rawData))
            {
                for (int i = 0; i < rawData.pointInfoKeys.Count; i++)
                {
                    int key = rawData.pointInfoKeys[i];
                    var value = rawData.pointInfoValues[i];

                    if (value.money > 0 || value.dropItemInfo.Count > 0)
                    {
                        // Stays null when the entry drops only money.
                        DropItemData[] dropItemData = null;

                        if (value.dropItemInfo.Count > 0)
                        {
                            dropItemData = new DropItemData[value.dropItemInfo.Count];
                            for (int k = 0; k < dropItemData.Length; k++)
                            {
                                var dropItemInfo = value.dropItemInfo[k];
                                dropItemData[k] = new DropItemData(dropItemInfo.itemId, dropItemInfo.itemNum);
                            }
                        }

                        // The key passed here is the point ID without the stage part.
                        LootManager.Instance.AddLootData(key, value.monsterTemplateId, value.money, dropItemData);
                    }
                    // Runs for every entry, with or without loot.
                    LootManager.Instance.AddBirthPoint(key, value.monsterTemplateId); //生出来的点，就预先记个录 
                }
                for (int i = 0; i < rawData.removedGroupIDs.Count; i++)
                {
                    //添加移除了的怪物组
                    int removeGroupID = rawData.removedGroupIDs[i];
                    // Forwards each removed group to the simulator. Clear empties these simulator
                    // lists again.
                    SimulatorImpl.AddRemovedGroup(removeGroupID);
                }
            }
        }

        /// <summary>
        /// The enumerator walks the record's live list. A fresh empty list is used when the stage
        /// has no record.
        /// </summary>
        public List<int>.Enumerator GetRemovedGroups(int stageID)
        {
            StageLootRawData rawData = null;
            if (_multiStageLootDatas.TryGetValue(stageID, out rawData))
            {
                return rawData.removedGroupIDs.GetEnumerator();
            }
            return new List<int>().GetEnumerator();
        }

        /// <summary>
        /// Returns 0 when the stage has no record or the unit has no portal target.
        /// </summary>
        public int GetPortalGateStageID(int stageID, int stageUnitID)
        {
            StageLootRawData rawData = null;
            if (_multiStageLootDatas.TryGetValue(stageID, out rawData))
            {
                if (rawData.subStageInfos.ContainsKey(stageUnitID))
                {
                    return rawData.subStageInfos[stageUnitID];
                }
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Measures horizontal distance only, because y is zeroed. With no items it returns null
        /// and positive infinity. On equal distances the first item found is kept.
        /// </summary>
        public DroppedItem GetNearestDroppedItem(Vector3 position, out float distSqr)
        {
            distSqr = float.PositiveInfinity;
            DroppedItem ret = null;

            var dict = _droppedItems;
            foreach (var e in dict)
            {
                var droppedItem = e.Value;
                var v = droppedItem.GetPosition(Space.Self) - position;
                v.y = 0;

                if (v.sqrMagnitude < distSqr)
                {
                    distSqr = v.sqrMagnitude;
                    ret = droppedItem;
                }

            }

            return ret;
        }

        public void Tick(float deltaTime)
        {
            if (!Active)
            {
                return;
            }

            var hostPlayer = PlayerManager.Instance.GetHostPlayer();
            _temp_picked.Clear();

            var enumerator = _droppedItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var pair = enumerator.Current;
                var droppedItem = pair.Value;
                // Every item is ticked before the CanPick check, so items that are not yet
                // pickable still advance.
                droppedItem.Tick(deltaTime);

                if (!droppedItem.CanPick)
                {
                    continue;
                }


                // Without a main camera the loop stops. Items not yet reached are neither ticked
                // nor collected this frame.
                Camera cam = Camera.main;
                if (cam == null)
                {
                    break;
                }

                float distSqr = (droppedItem.GetPosition(Space.Self) - hostPlayer.GetPosition(Space.Self)).sqrMagnitude;

                // Takes an item that is within the pick radius and not mid auto-pick, or any item
                // whose auto-pick has finished. With a squared radius of 2.25, an item 1.2 units
                // away (1.44) is taken.
                if ((distSqr < _pickItemRadiusSqr && !droppedItem.AutoPicking) || droppedItem.AutoPicked)
                {
                    _temp_picked.Add(enumerator.Current.Key);
                }

                if (AutoPickSwitch)
                {
                    // Despite the variable name, these are screen coordinates in pixels, which is
                    // what _IsOnTheEdgeOfScreen expects.
                    Vector3 viewportPosition = cam.WorldToScreenPoint(droppedItem.GetTargetWorldPosition());

                    // Auto-pick starts after a monster-death event or near a screen edge.
                    // Secret-room loot is excluded in both cases.
                    if ((_autoPickedAfterBossDead || _IsOnTheEdgeOfScreen(ref viewportPosition)) &&
                        _IsItemNotInSecretRoom(droppedItem.DropID))
                    {
                        // Starts the animation only once, moving the item from its own position
                        // toward the player.
                        if (!droppedItem.AutoPicking)
                        {
                            //播放捡起动画
                            droppedItem.ApplyPosition(droppedItem.GetPosition(Space.Self), hostPlayer.GetPosition(Space.Self));
                            droppedItem.StartAutoPickAnimation();
                        }
                    }

                    // Retargets every frame so the item follows a moving player.
                    if (droppedItem.AutoPicking)
                    {
                        //追踪玩家当前位置
                        droppedItem.SetTargetWorldPosition(hostPlayer.GetPosition(Space.Self));
                    }
                }
            }

            // Picks only after the enumeration of _droppedItems has finished.
            for (int i = 0; i < _temp_picked.Count; i++)
            {
                int key = _temp_picked[i];
                PickupDroppedItem(key);
            }

            //玩家的捡起Boss战利品的自动捡起开关
            if (_droppedItems.Count == 0)
            {
                // Turns off the death-triggered auto-pick once the ground is empty.
                _autoPickedAfterBossDead = false;
            }

            //处理队列中的战利品
            for (int i = 0; i < 3; ++i)
            {
                // Shows at most three queued drops per Tick. For example, five deaths in one frame
                // appear as three drops, then two on the next Tick. The mute flags are inverted
                // into enable flags.
                if (_dropDataQueue.Count > 0)
                {
                    var item = _dropDataQueue.Dequeue();
                    LootManager.Instance.ShowDroppedItem(item.dropId, item.position, !item.muteDropSound, !item.mutePickSound);
                }
                else
                {
                    break;
                }
            }
        }

        //这里的position是世界坐标转屏幕坐标获取的值
        //x,y是它的屏幕坐标值
        private bool _IsOnTheEdgeOfScreen(ref Vector3 position)
        {
            // Uses x and y only. With width 1920 and margin 150, x = 1800 counts because |1920 -
            // 1800| = 120, and any x ≤ 150, including negative x, also counts. An x of 2100 gives
            // 180 and does not.
            return position.x <= _autoPickItemDistance ||
                position.y <= _autoPickItemDistance ||
                Mathf.Abs(Screen.width - position.x) <= _autoPickItemDistance ||
                Mathf.Abs(Screen.height - position.y) <= _autoPickItemDistance;
        }

        /// <summary>
        /// Caches the result of GameStageUtility.IsSecretRoomLoot per drop ID, so each ID is
        /// checked once until Clear empties both sets.
        /// </summary>
        private HashSet<int> _non_secretDropIDs = new HashSet<int>();
        private HashSet<int> _secretDropIDs = new HashSet<int>();
        /// <summary>
        /// Returns true when the drop is not secret-room loot, and records the answer in one of the
        /// two sets.
        /// </summary>
        private bool _IsItemNotInSecretRoom(int dropId)
        {
            if (_non_secretDropIDs.Contains(dropId))
            {
                return true;
            }

            if (_secretDropIDs.Contains(dropId))
            {
                return false;
            }

            if (GameStageUtility.IsSecretRoomLoot(dropId))
            {
                _secretDropIDs.Add(dropId);
                return false;
            }

            _non_secretDropIDs.Add(dropId);
            return true;
        }

        /// <summary>
        /// Returns the first-clear list of the current stage, or an empty enumerator when that
        /// stage has no record.
        /// </summary>
        public List<DropItemInfoConverter>.Enumerator GetFirstCompletedLootItems()
        {
            var currentStageID = GameStageManager.Instance.CurrentStageID;
            StageLootRawData rawData = null;

            if (_multiStageLootDatas.TryGetValue(currentStageID, out rawData))
            {
                return rawData.firstCompletedLootItems.GetEnumerator();
            }

            return _temp_firstLoot.GetEnumerator();
        }

        #region MultiStage loot datas
        /// <summary>
        /// Maps stage ID to its StageLootRawData. It is only reached through the
        /// _multiStageLootDatas property.
        /// </summary>
        private Dictionary<int, StageLootRawData> __multiStageLootDatas = new Dictionary<int, StageLootRawData>();
        /// <summary>
        /// Per-stage snapshots of picked and dropped loot IDs without the stage offset. A picked
        /// entry may be null for a record created before any CacheLoots.
        /// </summary>
        private Dictionary<int, int[]> _multiStagePickedLoots = new Dictionary<int, int[]>();
        private Dictionary<int, int[]> _multiStageDroppedLoots = new Dictionary<int, int[]>();
        private Dictionary<int, StageLootRawData> _multiStageLootDatas
        {
            get
            {
                return __multiStageLootDatas;
            }
            set
            {
                __multiStageLootDatas = value;
            }
        }

        #endregion
        public void Init()
        {
            // Config values override the field defaults. The subscriptions below are the ones that
            // Clear removes.
            var config = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            _pickItemRadiusSqr = config.defaultPickItemRadius;
            // Squares the configured radius for comparison with sqrMagnitude in Tick.
            _pickItemRadiusSqr *= _pickItemRadiusSqr;

            _autoPickItemDistance = config.autoPickItemDistance;

            _SetGoldText((string)config.goldText);

            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
            GameEventManager.Instance.SubscribeEvent(GameEvents.AfterMonsterDead, _AfterMonsterDead);

            // Reads group 10100 from the current stage template, so a current client stage must
            // exist when Init runs.
            _secretRoomBreakable = GameStageManager.Instance.CurrentClientStage.template.GetStageUnitMetadataList(10100);
        }

        /// <summary>
        /// Notifies in this order: the item itself, then an immediate game event, then the Lua
        /// "OnPickupLootEvent" when a Lua fire function is available.
        /// </summary>
        protected override void _OnPickupDroppedItem(DroppedItem droppedItem)
        {
            droppedItem.OnPickedUp();
            //通知系统事件已经捡起战利品
            GameEventManager.Instance.FireEvent(PickupLootEvent.Create(droppedItem), GameEventManager.Usage.Immediate);

            LuaInterface.LuaFunction fireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
            if (fireEvent != null)
            {
                fireEvent.CallAction("OnPickupLootEvent", droppedItem);
            }
        }

        /// <summary>
        /// A drop waiting to be shown. _OnMonsterDead fills these and Tick drains them.
        /// </summary>
        private struct DropData
        {
            public int dropId;
            public Vector3 position;
            public bool muteDropSound;
            public bool mutePickSound;
        }

        private Queue<DropData> _dropDataQueue = new Queue<DropData>();
        public void ClearDropDataQueue()
        {
            if (_dropDataQueue != null)
            {
                _dropDataQueue.Clear();
            }
        }

        /// <summary>
        /// Empties the drop queue and the secret-room caches, unsubscribes both death handlers, and
        /// clears simulator groups and spawns before the base state. The scene text and gain hint
        /// UI are cleared last.
        /// </summary>
        public override void Clear()
        {
            _dropDataQueue.Clear();
            _secretDropIDs.Clear();
            _non_secretDropIDs.Clear();

            GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.AfterMonsterDead, _AfterMonsterDead);

            SimulatorImpl.ClearRemovedGroups();
            SimulatorImpl.ClearSpawnedUnits();

            base.Clear();

            var sceneTextController = UIControllerManager.Instance.GetController<UISceneTextController>();
            if (sceneTextController != null)
            {
                sceneTextController.Clear();
            }

            UIGainHintController.Clear();
        }

        //清除所有地图的战利品信息
        public void ClearMultiStageLootDatas()
        {
            // Uses -1 as the stage to keep, so everything is removed unless a record exists under
            // -1.
            ClearMultiStageLootDatasExcept(-1);
        }

        /// <summary>
        /// Looks up the kept stage's entries before each Clear, then re-adds them. Only stageID
        /// survives in all three dictionaries.
        /// </summary>
        public void ClearMultiStageLootDatasExcept(int stageID)
        {
            StageLootRawData lootRawData;
            bool hasData;
            hasData = _multiStageLootDatas.TryGetValue(stageID, out lootRawData);
            _multiStageLootDatas.Clear();
            if (hasData)
            {
                _multiStageLootDatas.Add(stageID, lootRawData);
            }

            int[] pickedLoots;
            hasData = _multiStagePickedLoots.TryGetValue(stageID, out pickedLoots);
            _multiStagePickedLoots.Clear();
            if (hasData)
            {
                _multiStagePickedLoots.Clear();
                _multiStagePickedLoots.Add(stageID, pickedLoots);
            }

            int[] droppedLoots;
            hasData = _multiStageDroppedLoots.TryGetValue(stageID, out droppedLoots);
            _multiStageDroppedLoots.Clear();
            if (hasData)
            {
                 _multiStageDroppedLoots.Clear();
                _multiStageDroppedLoots.Add(stageID, droppedLoots);
            }
        }

        /// <summary>
        /// Writes the configured motion values into static fields, so they apply to every dropped
        /// item and to the base spacing.
        /// </summary>
        public void InitMotion()
        {
            var config = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            DroppedItem.g = config.droppedItemMotion.g;
            DroppedItem.t = config.droppedItemMotion.t;
            DroppedItem.v = config.droppedItemMotion.v;
            DroppedItem.canPickTime = config.droppedItemMotion.canPickTime;
            LootManager.s_baseSpacing = config.droppedItemMotion.baseSpacing;
        }

        //强制拾取全部战利品
        public void ForcePickAllLoot()
        {
            // Marks every cached birth point key of every stage as both dropped and picked, then
            // snapshots each stage. The keys are point IDs without the stage part.
            var enumerator = _multiStageLootDatas.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var stageID = enumerator.Current.Key;
                var rawData = enumerator.Current.Value;

                for (int i = 0; i < rawData.pointInfoKeys.Count; i++)
                {
                    int key = rawData.pointInfoKeys[i];
                    _droppedLoots.Add(key);
                    _pickedLoots.Add(key);
                }

                _CachePickedItems(stageID);
                _CacheDroppedLoots(stageID);
            }
        }

        //强制掉落全部战利品
        public void ForceDropAllLoot(int stageID, Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            // Logs an error for each case and shows nothing: a null dictionary, a null record, or
            // a missing stage.
            if (_multiStageLootDatas == null)
            {
                Console.Error.WriteLine("ForceDropAllLoot error source is _multiStageLootDatas");
                return;
            }

            if (_multiStageLootDatas.ContainsKey(stageID))
            {
                var rawData = _multiStageLootDatas[stageID];
                if (rawData != null)
                {
                    for (int i = 0; i < rawData.pointInfoKeys.Count; i++)
                    {
                        int key = rawData.pointInfoKeys[i];
                        // Every birth point of the stage is shown at the same position, including
                        // points that carry no loot.
                        ShowDroppedItem(key, position, dropSoundEnable, pickSoundEnable);
                    }
                }
                else
                {
                    Console.Error.WriteLine("ForceDropAllLoot error source is _multiStageLootDatas[stageID], rawData is null");
                }
            }
            else
            {
                Console.Error.WriteLine("ForceDropAllLoot error source is _multiStageLootDatas[stageID] data is empty, stageId: {0} ", stageID);
            }
        }

        private void _OnMonsterDead(GameEventArgs arg)
        {
            // Looks up the dead monster. If it is not found, nothing is queued. The monster's unit
            // template ID serves as the drop ID.
            var e = arg as MonsterDeadEvent;
            //client 仅需机械地扔出掉落物

            var monster = GameStageUnitManager.Instance.GetStageUnit(ClientObjectType.Monster, e.MonsterID) as Monster;
            if (monster != null)
            {
                _dropDataQueue.Enqueue(new DropData()
                {
                    dropId = monster.Descriptor.unitTemplateID,
                    position = monster.GetPosition(Space.Self),
                    muteDropSound = monster.NPCTemplate.present.More.muteDropLootSound,
                    mutePickSound = monster.NPCTemplate.present.More.mutePickLootSound
                });
            }
        }

        private void _AfterMonsterDead(GameEventArgs arg)
        {
            // Enables screen-independent auto-pick until Tick sees no dropped items left.
            _autoPickedAfterBossDead = true;
        }

        /// <summary>
        /// Creating a record also stores a null picked snapshot for the stage, which
        /// GetAllPickedLoot skips.
        /// </summary>
        private StageLootRawData _GetOrCreateStageLootRawData(int stageID)
        {
            StageLootRawData data = null;
            if (!_multiStageLootDatas.ContainsKey(stageID))
            {
                data = new StageLootRawData();
                _multiStageLootDatas[stageID] = data;
                _multiStagePickedLoots[stageID] = null;
            }
            else
            {
                data = _multiStageLootDatas[stageID];
            }
            return data;
        }

        /// <summary>
        /// The setter pushes the value to every dropped item only when it actually changes.
        /// </summary>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    var enumerator = _droppedItems.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.Value.Active = value;
                    }
                }
            }
        }

        public bool AutoPickSwitch
        {
            get
            {
                return _autopickSwitch;
            }
            set
            {
                _autopickSwitch = value;
            }
        }

        #region Memento
        /// <summary>
        /// Saves each item's target world position, the same value Tick retargets toward the player
        /// during auto-pick.
        /// </summary>
        public Memento CreateMemento()
        {
            var memento = new LootMemento();

            int count = _droppedItems.Count;
            memento.droppedItems = new DroppedItemDescriptor[count];

            var enumerator = _droppedItems.GetEnumerator();
            int index = 0;
            while (enumerator.MoveNext())
            {
                var pair = enumerator.Current;
                var data = pair.Value;

                memento.droppedItems[index++] = new DroppedItemDescriptor()
                {
                    dropID = data.DropID,
                    droppedItemID = data.DroppedItemID,
                    itemID = data.ItemID,
                    itemCount = data.ItemCount,
                    money = data.Money,
                    moneyLevel = data.MoneyLevel,
                    position = data.GetTargetWorldPosition()
                };
            }

            memento.droppedLoots = _GetDroppedLoots();
            memento.birthPoints = _GetBirthPoints();
            memento.pickedLoots = _GetPickedLoots();
            memento.pickedDroppedItems = _GetPickedDroppedItems();

            // The stage ID comes from the current stage template.
            memento.stageID = GameStageManager.Instance.CurrentStage.template.id;

            return memento;
        }

        /// <summary>
        /// Merges into the current state instead of replacing it. A memento that is not a
        /// LootMemento is ignored.
        /// </summary>
        public void ApplyMemento(Memento memento)
        {
            var lootMemento = memento as LootMemento;
            if (lootMemento != null)
            {
                for (int i = 0; i < lootMemento.droppedLoots.Length; i++)
                {
                    _droppedLoots.Add(lootMemento.droppedLoots[i]);
                }

                var enumerator = lootMemento.birthPoints.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    _birthPoints[enumerator.Current.Key] = enumerator.Current.Value;
                }

                for (int i = 0; i < lootMemento.pickedLoots.Length; i++)
                {
                    _pickedLoots.Add(lootMemento.pickedLoots[i]);
                }

                for (int i = 0; i < lootMemento.pickedDroppedItems.Length; i++)
                {
                    _pickedDroppedItems.Add(lootMemento.pickedDroppedItems[i]);
                }

                for (int i = 0; i < lootMemento.droppedItems.Length; i++)
                {
                    DroppedItem droppedItem = null;
                    var lootItem = lootMemento.droppedItems[i];

                    // Skips items that are already on the ground or already picked, so applying
                    // the same memento twice creates no duplicates.
                    if (!_droppedItems.ContainsKey(lootItem.droppedItemID) && !_pickedLoots.Contains(lootItem.droppedItemID))
                    {
                        // A positive itemID restores an item drop. Anything else is restored as
                        // gold using the saved money and level.
                        if (lootItem.itemID > 0)
                        {
                            droppedItem = _CreateDroppedItem(lootItem.dropID, lootItem.droppedItemID, lootItem.itemID, lootItem.itemCount,
                                lootItem.position, lootItem.dropSoundEnable, lootItem.pickSoundEnable);
                        }
                        else
                        {
                            LootManager.GoldData goldData = new LootManager.GoldData()
                            {
                                money = lootItem.money,
                                level = (LootManager.GoldLevel)lootItem.moneyLevel
                            };
                            droppedItem = _CreateDroppedItem(lootItem.dropID, lootItem.droppedItemID,
                                goldData, lootItem.position, lootItem.dropSoundEnable, lootItem.pickSoundEnable);
                        }

                        // Start and end are both the saved position, so the item reappears in
                        // place without a flight path.
                        droppedItem.ApplyPosition(lootItem.position, lootItem.position);
                        droppedItem.StartAnimation(0);
                        _droppedItems[lootItem.droppedItemID] = droppedItem;
                    }
                }
            }

        }
        #endregion
    }
}
