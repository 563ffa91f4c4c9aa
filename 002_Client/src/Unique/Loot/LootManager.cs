/*
 * Tracks loot for a stage: which unit IDs are loot birth points, what each drop ID contains, which
 * drops have been shown in the world, and which have been picked up. ShowDroppedItem turns a drop
 * ID into DroppedItem objects, one per gold heap and one per item entry, scatters them around a
 * point and starts their animations. PickupDroppedItem removes one piece and marks both that piece
 * and its whole drop as picked. The protected virtual methods let a subclass change gold
 * splitting, item creation, animation delays and pickup handling, and the protected getters hand
 * out copies of the tracking sets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Unique.Navigation;

namespace Unique.Loot
{
    public class LootManager
    {
        /// <summary>
        /// Maps stage unit ID to template ID. If a unit ID is registered twice, the first
        /// registration is kept.
        /// </summary>
        protected Dictionary<int, int> _birthPoints;
        protected Dictionary<int, LootData> _lootDatas;
        protected Dictionary<int, DroppedItem> _droppedItems;
        /// <summary>
        /// Drop IDs already turned into world objects, so that ShowDroppedItem spawns each drop at
        /// most once.
        /// </summary>
        protected HashSet<int> _droppedLoots;
        /// <summary>
        /// Drop IDs of which any piece has been picked up. Picking one piece marks the whole drop.
        /// </summary>
        protected HashSet<int> _pickedLoots;
        protected HashSet<int> _pickedDroppedItems;
        /// <summary>
        /// Scratch lists reused by _CreateDroppedItems so it does not allocate new ones for every
        /// drop. They are cleared before and after each use.
        /// </summary>
        private List<GoldData> _tempGoldData;
        private List<Vector3> _tempResult;
        public enum GoldLevel
        {
            stiver,
            middling,
            lots
        }
        public struct GoldData
        {
            public long money;
            public GoldLevel level;
        }
        /// <summary>
        /// The setter is protected, so only this class or a subclass can assign the instance.
        /// </summary>
        public static LootManager Instance
        {
            get;
            protected set;
        }
        /// <summary>
        /// Multiplies every scatter radius in _RandomOffset.
        /// </summary>
        public static float s_baseSpacing = 1f;
        protected LootManager()
        {
            _birthPoints = new Dictionary<int, int>(32);
            _lootDatas = new Dictionary<int, LootData>();
            _droppedItems = new Dictionary<int, DroppedItem>();
            _droppedLoots = new HashSet<int>();
            _pickedLoots = new HashSet<int>();
            _pickedDroppedItems = new HashSet<int>();
            _tempGoldData = new List<GoldData>();
            _tempResult = new List<Vector3>();
        }
        /// <summary>
        /// A repeated drop ID is logged and ignored, so the first data for that ID is kept.
        /// </summary>
        public void AddLootData(int dropID, int monsterTemplateID, long money, DropItemData[] items)
        {
            LootData data = new LootData(dropID, monsterTemplateID, money, items);
            if (_lootDatas.ContainsKey(data.DropID))
            {
                Console.Error.WriteLine("重复掉落ID:" + data.DropID);
                return;
            }
            _lootDatas.Add(data.DropID, data);
        }
        public void AddBirthPoint(int birthPoint, int templateID)
        {
            if (!_birthPoints.ContainsKey(birthPoint))
            {
                _birthPoints[birthPoint] = templateID;
            }
            else
            {
                Console.Error.WriteLine("重复掉落点位:" + birthPoint);
            }
        }
        public bool HasBirthPoint(int stageUnitID)
        {
            return _birthPoints.ContainsKey(stageUnitID);
        }
        public bool IsPicked(int stageUnitID)
        {
            return _pickedLoots.Contains(stageUnitID);
        }
        public virtual void Clear()
        {
            _birthPoints.Clear();
            _lootDatas.Clear();
            _droppedLoots.Clear();
            _pickedLoots.Clear();
            _pickedDroppedItems.Clear();
            // Live items are destroyed before the map is emptied, so their objects are not left
            // behind once the records are gone.
            foreach (var item in _droppedItems)
            {
                item.Value.Destroy();
            }
            _droppedItems.Clear();
        }
        public Dictionary<int, LootData>.Enumerator GetLootData()
        {
            return _lootDatas.GetEnumerator();
        }
        /// <summary>
        /// Returns 0 when the unit is not a registered birth point, because TryGetValue sets the
        /// default on a miss.
        /// </summary>
        public int GetBirthNPCTemplateID(int dropID)
        {
            int templateID = 0;
            _birthPoints.TryGetValue(dropID, out templateID);
            return templateID;
        }
        public LootData GetLootData(int dropID)
        {
            LootData data = null;
            _lootDatas.TryGetValue(dropID, out data);
            return data;
        }
        /// <summary>
        /// Does nothing if the drop was already picked, was already shown, or has no data.
        /// Otherwise it is marked as shown before its items are created.
        /// </summary>
        public void ShowDroppedItem(int dropID, Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            if (_pickedLoots.Contains(dropID))
            {
                return;
            }
            if (_droppedLoots.Contains(dropID))
            {
                return;
            }
            LootData dropData = GetLootData(dropID);
            if (dropData == null)
            {
                return;
            }
            _droppedLoots.Add(dropID);
            _CreateDroppedItems(dropData, position, dropSoundEnable, pickSoundEnable);
        }
        public void PickupDroppedItem(int droppedItemID)
        {
            int dropID = 0;
            if (!_droppedItems.ContainsKey(droppedItemID))
            {
                return;
            }
            dropID = _droppedItems[droppedItemID].DropID;
            // Adding the drop ID to _pickedLoots here blocks ShowDroppedItem for the whole drop
            // from now on.
            _pickedDroppedItems.Add(droppedItemID);
            _pickedLoots.Add(dropID);
            DroppedItem item = _droppedItems[droppedItemID];
            // The hook runs before the item is removed from the map and destroyed, so it still
            // sees a live item.
            _OnPickupDroppedItem(item);
            _droppedItems.Remove(droppedItemID);
            item.Destroy();
        }
        /// <summary>
        /// Builds a flat list: index 0 holds the money cast to int, followed by ItemID/count pairs,
        /// with repeated IDs merged. For example, money 50 and items (7,2), (9,1), (7,3) give [50,
        /// 7, 5, 9, 1]. A drop that is not yet picked or has no data gives [0].
        /// </summary>
        public List<int> GetItemsByDropID(int dropID)
        {
            List<int> retList = new List<int>();
            retList.Add(0);
            if (!_pickedLoots.Contains(dropID))
            {
                Console.Error.WriteLine("物品还未拾取：{0}", dropID);
                return retList;
            }
            var loot = GetLootData(dropID);
            if (loot == null)
            {
                Console.Error.WriteLine("无效的掉落ID：" + dropID);
                return retList;
            }
            retList[0] += (int)loot.Money;
            if (loot.DropItems != null)
            {
                foreach (var it in loot.DropItems)
                {
                    int i;
                    // Checks only the odd indices, which hold item IDs. On a match it stops early,
                    // leaving i on the matching ID, so i + 1 is its count.
                    for (i = 1; i < retList.Count; i += 2)
                    {
                        if (retList[i] == it.ItemID)
                        {
                            break;
                        }
                    }
                    if (i >= retList.Count)
                    {
                        retList.Add(it.ItemID);
                        retList.Add(it.ItemCount);
                    }
                    else
                    {
                        retList[i + 1] += it.ItemCount;
                    }
                }
            }
            return retList;
        }
        /// <summary>
        /// These helpers return copies, so callers cannot change the manager's sets through the
        /// results.
        /// </summary>
        protected Dictionary<int, int> _GetBirthPoints()
        {
            Dictionary<int, int> result = new Dictionary<int, int>();
            result.AddRangeEx(_birthPoints);
            return result;
        }
        protected int[] _GetDroppedLoots()
        {
            int[] result = new int[_droppedLoots.Count];
            if (_droppedLoots.Count > 0)
            {
                _droppedLoots.CopyTo(result);
            }
            return result;
        }
        protected int[] _GetPickedLoots()
        {
            int[] result = new int[_pickedLoots.Count];
            if (_pickedLoots.Count > 0)
            {
                _pickedLoots.CopyTo(result);
            }
            return result;
        }
        protected int[] _GetPickedDroppedItems()
        {
            int[] result = new int[_pickedDroppedItems.Count];
            if (_pickedDroppedItems.Count > 0)
            {
                _pickedDroppedItems.CopyTo(result);
            }
            return result;
        }
        private void _FixDropPosition(ref Vector3 position)
        {
            position = NavUtility.FixPoint(position, 0.5f, 2f, true);
        }
        /// <summary>
        /// Gives each of count pieces its own slice of a circle, each slice 2π/count wide, and puts
        /// the piece at a random angle inside its slice. This spreads pieces evenly around the
        /// circle without lining them up in a rigid ring. A single piece stays at the original
        /// point.
        /// </summary>
        private void _RandomOffset(Vector3 originalPos, int count, ref List<Vector3> result)
        {
            if (count <= 1)
            {
                _FixDropPosition(ref originalPos);
                result.Add(originalPos);
                return;
            }
            float minRadius = 0.5f;
            float angle = 6.28318548f / count;
            if (count > 5)
            {
                // Larger drops get a wider ring. For example, 20 pieces give sqrt(20/5) = 2, so
                // minRadius becomes 1 instead of 0.5.
                float increment = Mathf.Sqrt(count / 5.0f);
                minRadius = 0.5f * increment;
            }
            for (var i = 0; i < count; ++i)
            {
                // The radius is minRadius plus a random term from MathUtility.RandomSingle, then
                // scaled by s_baseSpacing.
                float radius = (minRadius + MathUtility.RandomSingle());
                radius *= s_baseSpacing;
                float a = (i + MathUtility.RandomSingle()) * angle;
                Vector3 position = new Vector3(Mathf.Cos(a), 0, Mathf.Sin(a)) * radius + originalPos;
                _FixDropPosition(ref position);
                result.Add(position);
            }
        }
        protected void _CreateDroppedItems(LootData data, Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            _tempGoldData.Clear();
            _tempResult.Clear();
            int count = _droppedItems.Count;
            // Piece IDs are DropID*100 plus a running offset, gold first and then items. This
            // keeps IDs from different drops apart as long as a drop has at most 100 pieces.
            int droppedItemID = data.DropID * 100;
            int droppedItemIDSeed = droppedItemID;
            int goldCount;
            _HeapMoney(data.Money, ref _tempGoldData, out goldCount);
            if (data.Money > 0)
            {
                for (int i = 0; i < goldCount; ++i)
                {
                    int subID = droppedItemIDSeed++;
                    // An ID that is already live or already picked is skipped, so a picked piece
                    // does not reappear.
                    if (!_droppedItems.ContainsKey(subID) && !_pickedDroppedItems.Contains(subID))
                    {
                        _droppedItems[subID] = _CreateDroppedItem(data.DropID, subID, _tempGoldData[i], position, dropSoundEnable, pickSoundEnable);
                    }
                }
            }
            if (data.DropItems != null)
            {
                for (int i = 0; i < data.DropItems.Length; ++i)
                {
                    DropItemData dropItem = data.DropItems[i];
                    int subID = droppedItemIDSeed++;
                    if (!_droppedItems.ContainsKey(subID) && !_pickedDroppedItems.Contains(subID))
                    {
                        _droppedItems[subID] = _CreateDroppedItem(data.DropID, subID, dropItem.ItemID, dropItem.ItemCount, position, dropSoundEnable, pickSoundEnable);
                    }
                }
            }
            // count now holds only the number of pieces this call added.
            count = _droppedItems.Count - count;
            if (count > 0)
            {
                _RandomOffset(position, count, ref _tempResult);
                for (int i = 0; i < count; ++i)
                {
                    // Each target goes through NavUtility.FixPoint a second time, after the fix
                    // already applied inside _RandomOffset.
                    Vector3 toPos = NavUtility.FixPoint(_tempResult[i], 0.5f, 2f, true);
                    // The i-th scattered position goes to ID droppedItemID + i. ApplyPosition
                    // receives both the drop point and that target.
                    _droppedItems[droppedItemID + i].ApplyPosition(position, toPos);
                }
            }
            bool needDelay = _NeedDelay(count, data);
            for (int i = 0; i < count; ++i)
            {
                float delayStart = needDelay ? 0.2f * i : 0f;
                // The seed is counted back down, so the last piece created animates first. With 5
                // pieces the delays are 0, 0.2, 0.4, 0.6 and 0.8 s, for IDs base+4 down to base.
                _droppedItems[--droppedItemIDSeed].StartAnimation(delayStart);
            }
            _tempGoldData.Clear();
            _tempResult.Clear();
        }
        protected virtual void _OnPickupDroppedItem(DroppedItem droppedItem)
        {
        }
        protected virtual string _GetGoldPath(GoldLevel level)
        {
            // The level is ignored, so every gold heap uses the same path.
            return "gold";
        }
        protected virtual bool _NeedDelay(int dropCount, LootData data)
        {
            // Animations are staggered only when a drop has five or more pieces.
            return dropCount >= 5;
        }
        protected virtual DroppedItem _CreateDroppedItem(int dropID, int droppedItemID, int itemID, int itemCount, Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            DroppedItem item = new DroppedItem(dropID, droppedItemID, itemID, itemCount);
            item.SetDropSoundEnable(dropSoundEnable);
            item.SetPickSoundEnable(pickSoundEnable);
            return item;
        }
        protected virtual DroppedItem _CreateDroppedItem(int dropID, int droppedItemID, GoldData money, Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            DroppedItem item = new DroppedItem(dropID, droppedItemID, money.money, (int)money.level);
            item.SetDropSoundEnable(dropSoundEnable);
            item.SetPickSoundEnable(pickSoundEnable);
            return item;
        }
        /// <summary>
        /// By default, money above zero becomes one middling heap holding the full amount, written
        /// into slot 0, which is added first if the list is empty. Zero or negative money gives
        /// count 0 and leaves the list untouched.
        /// </summary>
        protected virtual void _HeapMoney(long money, ref List<GoldData> result, out int count)
        {
            if (money <= 0)
            {
                count = 0;
            }
            else
            {
                if (result.Count < 1)
                {
                    result.Add(new GoldData());
                }
                count = 1;
                GoldData dt = new GoldData() { money = money, level = GoldLevel.middling };
                result[0] = dt;
            }
        }
    }
}
