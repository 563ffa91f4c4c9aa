/*
 * Keeps the client's copy of the player's bag and temporary bag, filled from server BagItem
 * records through ChangeItem and ChangeTempBagItems, and raises events for changes, removals,
 * selection and capacity. Bag items live in a table keyed by slot position. A separate display
 * order of positions is held in memory and mirrored as a delimited string in the per-role user
 * config. That order is loaded lazily on first read and rebuilt by ReSortBagItems when it no
 * longer matches the table. Capacity checks compare item counts with the capacity, and the consume
 * variants widen it by a configured extra minus a reserved margin.
 */
using LanraRel.Bean;
using Lua;
using Metadata;
using System;
using System.Collections.Generic;
using Unique;
using Unique.Collections;
using UnityEngine;

namespace Client.Stock
{
    public class PlayerBag
    {
        private int _bagCapacity;
        /// <summary>
        /// Items keyed by slot position; code reading it treats a null value as an empty slot.
        /// </summary>
        readonly private SortedTable<int, StockItem> _stockItems;
        /// <summary>
        /// Temporary bag contents, replaced wholesale by ChangeTempBagItems; every entry has
        /// position 0.
        /// </summary>
        readonly private List<StockItem> _tempStockItems;
        /// <summary>
        /// The one comparer that defines display order for collecting, for ReSortBagItems and for
        /// placing newly added items.
        /// </summary>
        readonly private StockItemComparer _comparer;

        /// <summary>
        /// Display order as a list of slot positions; null until first read through _ItemPosList,
        /// which loads it from the role config.
        /// </summary>
        private List<int> _itemPosList;              // 背包专用存储
        private static string ITEMPOSLIST_KEY = "BagKey";             // 角色配置保存key，保存在GameUserConfig中
        /// <summary>
        /// Delimiter placed around each position in the saved string, e.g. positions 3 and 7 are
        /// saved as "$$3$$7$$".
        /// </summary>
        private static string ITEMPOSLIST_SPLIT = "$$";

        /// <summary>
        /// Currently selected item; SetSelectedItem keeps its IsSelected flag in step.
        /// </summary>
        private StockItem _selectedItem;

        private AutoUseItemConfig _autoUseItemConfig;

        // 为了让客户端能够告诫玩家自己快满了，特增加一个固定的临时空间,这个临时空间是不可见的
        private const int BAG_EXTRA_CAP_RESERVED = 20;

        public event Action<PlayerBag, StockItem> OnItemChanged;        //!< 物品改变
        public event Action<PlayerBag, StockItem> OnItemRemoved;
        public event Action<PlayerBag, StockItem> OnItemSelected;
        public event Action<PlayerBag> OnCapacityChanged;
        public event Action<PlayerBag> OnTempBagSizeChanged;

        public event Action<int> OnGodStoneGot;
        public event Action<int> OnGodStoneUsed;

        public PlayerBag()
        {
            _stockItems = new SortedTable<int, StockItem>(64);
            _tempStockItems = new List<StockItem>(4);
            _comparer = new StockItemComparer();
        }

        /// <summary>
        /// Applies one slot update from a BagItem record; isSync leaves the display order and the
        /// pickup event alone.
        /// </summary>
        public void ChangeItem(int position, BagItem data, bool isSync = false)
        {
            // Ids of zero or below are ignored entirely; they neither clear nor change the slot.
            if (data.itemId > 0)
            {
                int id = data.itemId;
                // A fresh StockItem is built for every update, so the instance stored at this
                // position is replaced rather than modified.
                var item = StockItem.Create(id);
                if (item != null)
                {
                    // An absent key or a null value at the position both count as an addition.
                    bool isAdd = !_stockItems.ContainsKey(position) || null == _stockItems[position];
                    item.IsNewGet = data.newGet;
                    item.SetPosition(position, PositionType.Bag);
                    item.SetCount(data.itemNum);
                    item.SetExtraData(data.extra);

                    // Sync updates skip the order bookkeeping, only storing the item and raising
                    // OnItemChanged.
                    if (!isSync)
                    {
                        if (isAdd)
                        {
                            _AddItemToPosList(position, item);
                        }
                        else if (item.GetTemplate().pile_limit != 1)
                        {    // 道具类，物品数量发生变化
                            // For stackable items (pile limit other than 1), a count change takes
                            // the position out of the order and inserts it again near the front;
                            // the old instance is still in the table here because it is replaced
                            // only afterwards.
                            StockItem curStockItem = _stockItems.GetEx(position);
                            if (curStockItem != null && curStockItem.GetCount() != item.GetCount())
                            {
                                _RemoveItemToPosList(position);
                                _AddItemToPosList(position, item);
                            }
                        }
                    }

                    _stockItems[position] = item;

                    // Raised for every accepted update, sync or not.
                    if (null != OnItemChanged)
                        OnItemChanged(this, item);

                    if (!isSync)
                    {
                        if (isAdd)
                        {
                            // OnGodStoneGot fires only for a newly occupied slot holding a
                            // PropsItem whose sub_type is 12.
                            var propsItem = item as PropsItem;
                            var config = propsItem?.GetTemplate();
                            if (null != config && 12 == config.sub_type)
                            {
                                if (OnGodStoneGot != null)
                                {
                                    OnGodStoneGot.Invoke(id);
                                }
                            }
                        }
                    }

                    // Unlike the event above, this runs on every update of such an item, including
                    // syncs and count changes.
                    if (item.GetTemplate() is PropsItemTemplate template
                        && template.sub_type == 12)
                    {
                        ExtendedStockItem.UseEx(item);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the slot from both the table and the display order; returns false when the slot
        /// holds no item.
        /// </summary>
        public bool RemoveItem(int position)
        {
            StockItem item = _stockItems.GetEx(position);
            if (item != null)
            {
                _stockItems.Remove(position);
                _RemoveItemToPosList(position);

                if (null != OnItemRemoved)
                    OnItemRemoved(this, item);
                // The count is zeroed after OnItemRemoved, so handlers still see the old count on
                // the removed instance.
                item.SetCount(0);
                return true;
            }
            return false;
        }

        public StockItem GetItemAt(int position)
        {
            return _stockItems.GetEx(position);
        }

        /// <summary>
        /// Moves the IsSelected flag from the previous item to the new one; passing null clears the
        /// selection, and the event fires only when the selection actually changes.
        /// </summary>
        public void SetSelectedItem(StockItem item)
        {
            if (item != _selectedItem)
            {
                if (_selectedItem != null)
                {
                    _selectedItem.IsSelected = false;
                }

                _selectedItem = item;

                if (_selectedItem != null)
                {
                    _selectedItem.IsSelected = true;
                }

                if (null != OnItemSelected)
                    OnItemSelected(this, item);
            }
        }

        public StockItem GetSelectedItem()
        {
            return _selectedItem;
        }

        public void Clear()
        {
            _stockItems.Clear();
            _tempStockItems.Clear();

            // The in-memory order is dropped and set to null so the next read reloads it from the
            // role config; the saved string itself is left unchanged.
            if (null != _itemPosList)
            {
                _itemPosList.Clear();
                _itemPosList = null;
            }

            LuaPlayerBag.ClearCollectedBagItems();
            LuaPlayerBag.ClearCollectedTempBagItems();
        }

        //! 获取全部背包物品。
        public SortedTable<int, StockItem>.ValueList GetAllBagItems()
        {
            return _stockItems.Values;
        }

        //! 将背包中指定的物品收集到一个表中，并且排序。
        public void CollectBagItemsAndSort(List<StockItem> bagItems, Predicate<StockItem> match, bool needSort = true)
        {
            // Appends to the caller's list without clearing it, and the sort then also covers
            // entries already there; a null list or predicate does nothing.
            if (null != bagItems && null != match)
            {
                foreach (StockItem item in _stockItems.Values)
                {
                    if (null != item && match(item))
                    {
                        bagItems.Add(item);
                    }
                }
                if (needSort)
                {
                    bagItems.Sort(_comparer);
                }
            }
        }

        //! 根据进背包的顺序，收集一个物品表
        public void CollectBagItemsByPosList(List<StockItem> bagItems, Predicate<StockItem> match)
        {
            // Walks positions in display order and skips positions with no item; the result is not
            // sorted, since the order list decides it. Reading _ItemPosList may trigger the lazy
            // load.
            if (null != bagItems && null != match)
            {
                int Count = _ItemPosList.Count;
                for (int i = 0; i < Count; i++)
                {
                    int pos = _ItemPosList[i];
                    StockItem stockItem = _stockItems.GetEx(pos);
                    if (null == stockItem)
                    {
                        continue;
                    }
                    if (match(stockItem))
                    {
                        bagItems.Add(stockItem);
                    }
                }
            }
        }

        // 根据背包的整体容量，重新调整背包物品的显示顺序。
        public void ReSortBagItems()
        {
            // The order is rebuilt from every key with an item, in table key order, then sorted by
            // the comparer.
            _ItemPosList.Clear();
            var iter = _stockItems.GetEnumerator();
            while (iter.MoveNext())
            {
                if (null != iter.Current.Value)
                {
                    _ItemPosList.Add(iter.Current.Key);
                }
            }

            // When the Lua function is available it is called with true before the sort and with
            // false after it, bracketing every comparison the sort makes.
            var allItemsetCombatPowerUseCachedFunc = _AllItemsetCombatPowerUseCachedFunc;
            if (null != allItemsetCombatPowerUseCachedFunc)
            {
                _AllItemsetCombatPowerUseCachedFunc.CallAction(true);
            }

            _ItemPosList.Sort((int x, int y) =>
            {
                return _comparer.Compare(_stockItems.GetEx(x), _stockItems.GetEx(y));
            }
            );

            if (null != allItemsetCombatPowerUseCachedFunc)
            {
                _AllItemsetCombatPowerUseCachedFunc.CallAction(false);
            }

            // The sorted order replaces the saved string completely.
            _SaveItemPosList();
        }

        // 保存背包物品的位置信息列表
        private void _SaveItemPosList()
        {
            // Example: positions 3 and 7 give "$$3$$7$$"; an empty list saves just the delimiter.
            string value = ITEMPOSLIST_SPLIT;
            for (int i = 0; i < _ItemPosList.Count; i++)
            {
                value += string.Format("{0}{1}", _ItemPosList[i], ITEMPOSLIST_SPLIT);
            }
            Client.UserConfig.GameUserConfigManager.Instance.SaveRoleValue(ITEMPOSLIST_KEY, value);
        }

        // 加载背包物品的位置信息列表
        private void _LoadItemPosList()
        {
            // The field is set before _ErrorInItemPosList reads _ItemPosList, so that read and the
            // ReSortBagItems call below do not re-enter this loader.
            _itemPosList = new List<int>();
            string value = Client.UserConfig.GameUserConfigManager.Instance.LoadRoleValue(ITEMPOSLIST_KEY, string.Empty);
            // Empty pieces are dropped, so leading, trailing or doubled delimiters yield no
            // entries, and "$$3$$7$$" parses to [3, 7]; int.Parse throws on any other non-numeric
            // piece.
            string[] temp = value.Split(new string[] { ITEMPOSLIST_SPLIT }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < temp.Length; i++)
            {
                _itemPosList.Add(int.Parse(temp[i]));
            }

            // A saved order that no longer matches the table, such as an empty saved value while
            // items are present, is discarded and rebuilt.
            if (_ErrorInItemPosList())
            {
                ReSortBagItems();
            }
        }

        // 判断存储在GameUserConfig里的物品展示顺序是否出了错
        private bool _ErrorInItemPosList()
        {
            // The order is wrong when its length differs from the number of non-null items, when
            // it lists a position with no item, or when a table key is missing from it. Example:
            // items at 1 and 2 with a saved order [1, 5] pass the length check but fail on
            // position 5.
            bool hasError = false;
            int count = 0;
            foreach (StockItem stockItem in _stockItems.Values)
            {
                if (null != stockItem)
                {
                    count++;
                }
            }

            if (count != _ItemPosList.Count)
            {
                hasError = true;
            }

            if (!hasError)
            {
                for (int i = 0; i < _ItemPosList.Count; i++)
                {
                    int pos = _ItemPosList[i];
                    StockItem stockItem = _stockItems.GetEx(pos);
                    if (null == stockItem)
                    {
                        hasError = true;
                        break;
                    }
                }

                // Each key is looked up with a linear FindIndex, so this check costs the number of
                // keys times the order length.
                foreach (int key in _stockItems.Keys)
                {
                    int item = key;
                    if (_ItemPosList.FindIndex(value => value == item) < 0)
                    {
                        hasError = true;
                        break;
                    }
                }
            }
            return hasError;
        }

        // 添加一个物品到当前的位置存储列表
        private void _AddItemToPosList(int pos, StockItem addItem)
        {
            // 为了保证新获得的物品一定出现在前列
            int index = _FindIndexToAdd(addItem);
            // Inserted in memory at the computed index, while the saved string below gets the
            // position prepended, so after a reload the new position comes first.
            _ItemPosList.Insert(index, pos);

            string value = Client.UserConfig.GameUserConfigManager.Instance.LoadRoleValue(ITEMPOSLIST_KEY, string.Empty);
            // Example: a saved "$$3$$" becomes "7$$$$3$$" for position 7; the doubled delimiter
            // yields no empty entry when loaded.
            value = string.Format("{0}{1}{2}", pos, ITEMPOSLIST_SPLIT, value);
            Client.UserConfig.GameUserConfigManager.Instance.SaveRoleValue(ITEMPOSLIST_KEY, value);
        }

        // 寻找物品入库的索引序号
        private int _FindIndexToAdd(StockItem addItem)
        {
            // Reading the property first loads the list if needed, so the field used in the loop
            // below is set.
            int count = _ItemPosList.Count;
            // 给NewGet的物品展示在背包的最前列
            int firstIndex = 0;
            // firstIndex ends just after the run of leading IsNewGet items; empty positions are
            // skipped without ending the run. Example: order A(new), B(new), C(old) gives 2.
            for (int i = 0; i < count; i++)
            {
                int pos = _itemPosList[i];
                StockItem stockItem = _stockItems.GetEx(pos);
                if (null == stockItem)
                {
                    continue;
                }
                if (stockItem.IsNewGet)
                {
                    firstIndex = i + 1;
                }
                else
                {
                    break;
                }
            }

            // 从索引为firstIndex开始比较如果大于性质设定的一些物品属性，那么就以当前的index为展示偏移
            int getItemIndex = 0;
            if (null != addItem)
            {
                // Scans that run backwards for the last item the new one compares greater than or
                // equal to, and inserts right after it, so the result never exceeds firstIndex;
                // with no such item, or a null addItem, it is 0. Continuing the example, an item
                // ranking at or after A but before B goes to index 1.
                for (int i = firstIndex - 1; i >= 0; i--)
                {
                    var pos = _ItemPosList[i];
                    var stockItem = _stockItems.GetEx(pos);

                    if (null != stockItem)
                    {
                        if (_comparer.Compare(addItem, stockItem) >= 0)
                        {
                            getItemIndex = i + 1;
                            break;
                        }
                    }
                }

            }
            return getItemIndex;
        }

        // 从物品位置索引列表中删除一个物品
        private void _RemoveItemToPosList(int pos)
        {
            // List.Remove drops only the first occurrence of the position.
            _ItemPosList.Remove(pos);

            string value = Client.UserConfig.GameUserConfigManager.Instance.LoadRoleValue(ITEMPOSLIST_KEY, string.Empty);
            // Example: removing 3 from "$$3$$7$$" leaves "$$7$$"; every "$$3$$" in the string is
            // replaced.
            value = value.Replace(string.Format("{0}{1}{2}", ITEMPOSLIST_SPLIT, pos, ITEMPOSLIST_SPLIT), ITEMPOSLIST_SPLIT);
            Client.UserConfig.GameUserConfigManager.Instance.SaveRoleValue(ITEMPOSLIST_KEY, value);
        }

        /// <summary>
        /// Setting the same value raises nothing; any change fires OnCapacityChanged.
        /// </summary>
        public int BagCapacity
        {
            get { return _bagCapacity; }
            set
            {
                if (value != _bagCapacity)
                {
                    _bagCapacity = value;
                    if (OnCapacityChanged != null)
                        OnCapacityChanged(this);
                }
            }
        }

        public int BagSize
        {
            // Number of entries in the item table, one per slot whatever the stack quantity.
            get { return _stockItems.Count; }
        }

        public bool IsBagFull()
        {
            return this.BagSize >= this.BagCapacity;
        }

        public bool IsBagFullOnConsume()
        {
            // The threshold is capacity plus param1 of function config 905 minus the reserved 20;
            // e.g. capacity 100 and param1 30 make the bag full at 110 items.
            int extraCap = FunctionConfig.GetConfigItem(905).param1;
            return this.BagSize >= this.BagCapacity + extraCap - BAG_EXTRA_CAP_RESERVED;
        }

        public bool IsBagFullAfterPickUp(List<int> ids, List<int> counts)
        {
            if (this.IsBagFull())
            {
                return true;
            }
            // Missing or empty lists mean nothing new is picked up, so the answer is the current
            // state, which is known not full here.
            if (null == ids || null == counts)
            {
                return false;
            }
            // Each positive id takes one more slot when no item of that id is in the bag or the
            // item does not stack (pile limit 1); ids already held as stackable add nothing, and
            // the same new id listed twice counts twice. Only the length of counts is read.
            // Example: size 48, capacity 50, ids [5, 6, 7] with 5 already stacked reaches 50, so
            // the bag is full.
            int idsCount = ids.Count;
            int countsCount = counts.Count;
            if (idsCount == 0 || countsCount == 0)
            {
                return false;
            }
            int length = Math.Min(idsCount, countsCount);
            int curBagSize = this.BagSize;
            int bagCapacity = this.BagCapacity;
            for (int i = 0; i < length; i++)
            {
                var id = ids[i];
                if (id > 0)
                {
                    var item = GetItem(id);
                    if (null == item || item.GetTemplate().pile_limit == 1)
                    {
                        curBagSize++;
                        if (curBagSize >= bagCapacity)
                        {
                            break;
                        }
                    }
                }
            }
            return curBagSize >= bagCapacity;
        }

        public bool IsBagFullAfterPickUpOnConsume(List<int> ids, List<int> counts)
        {
            if (this.IsBagFullOnConsume())
            {
                return true;
            }
            if (null == ids || null == counts)
            {
                return false;
            }
            int idsCount = ids.Count;
            int countsCount = counts.Count;
            if (idsCount == 0 || countsCount == 0)
            {
                return false;
            }
            int length = Math.Min(idsCount, countsCount);
            int curBagSize = this.BagSize;
            int bagCapacity = this.BagCapacity;
            // Same counting as IsBagFullAfterPickUp, but against the widened consume threshold.
            int extraCap = FunctionConfig.GetConfigItem(905).param1;
            for (int i = 0; i < length; i++)
            {
                var id = ids[i];
                if (id > 0)
                {
                    var item = GetItem(id);
                    if (null == item || item.GetTemplate().pile_limit == 1)
                    {
                        curBagSize++;
                        if (curBagSize >= bagCapacity + extraCap - BAG_EXTRA_CAP_RESERVED)
                        {
                            break;
                        }
                    }
                }
            }
            return curBagSize >= bagCapacity + extraCap - BAG_EXTRA_CAP_RESERVED;
        }

        public bool IsBagOver()
        {
            // Temp bag items count too, so e.g. 45 bag items plus 5 temp items fill a 50-slot bag.
            return this.BagSize + this.TempBagSize >= this.BagCapacity;
        }

        public bool IsBagOverOnConsume()
        {
            int extraCap = FunctionConfig.GetConfigItem(905).param1;
            return this.BagSize + this.TempBagSize >= this.BagCapacity + extraCap - BAG_EXTRA_CAP_RESERVED;
        }

        public StockItem GetItem(int id)
        {
            // Returns the first item in table order whose template id matches, or null; with
            // several stacks of one id only the first is returned.
            foreach (var item in GetAllBagItems())
            {
                var template = item.GetTemplate();
                if (template.id == id)
                {
                    return item;
                }
            }
            return null;
        }

        public int GetItemCount(int id)
        {
            int count = 0;
            // Sums quantities over all stacks of the id; items without a template are skipped.
            foreach (var item in GetAllBagItems())
            {
                var template = item.GetTemplate();
                if (null != template && template.id == id)
                {
                    count += item.GetCount();
                }
            }
            return count;
        }

        public int GetItemCount(Predicate<StockItem> match)
        {
            int count = 0;
            if (null != match)
            {
                foreach (StockItem item in GetAllBagItems())
                {
                    if (null != item && match(item))
                    {
                        count += item.GetCount();
                    }
                }
            }
            return count;
        }

        //----------------------------------------------------
        // 临时包裹相关处理
        //----------------------------------------------------
        public int TempBagSize
        {
            get { return _tempStockItems.Count; }
        }

        public void ClearTempBag()
        {
            // OnTempBagSizeChanged fires only when the list was non-empty.
            int oldCount = _tempStockItems.Count;
            _tempStockItems.Clear();
            int count = _tempStockItems.Count;
            if (oldCount != count)
            {
                if (null != OnTempBagSizeChanged) OnTempBagSizeChanged(this);
            }
        }

        public void ChangeTempBagItems(List<BagItem> items)
        {
            int oldCount = _tempStockItems.Count;
            // Contents are replaced wholesale; the size event fires only when the count differs,
            // so swapping in a different set of the same size raises only OnItemChanged for each
            // item.
            _tempStockItems.Clear();

            if (null != items)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    var data = items[i];
                    if (data.itemId > 0)
                    {
                        int id = data.itemId;
                        var item = StockItem.Create(id);
                        if (item != null)
                        {
                            // Temp bag items carry no slot, so they all share position 0.
                            item.SetPosition(0, PositionType.TempBag);
                            item.SetCount(data.itemNum);
                            item.SetExtraData(data.extra);
                            _tempStockItems.Add(item);

                            if (null != OnItemChanged)
                                OnItemChanged(this, item);
                        }
                    }
                }
            }
            int count = _tempStockItems.Count;
            if (oldCount != count)
            {
                if (null != OnTempBagSizeChanged) OnTempBagSizeChanged(this);
            }
        }

        public List<StockItem> GetAllTempBagItems()
        {
            // Returns the live list, so changes made by the caller alter the temp bag.
            return _tempStockItems;
        }

        public void CollectTempBagItemsAndSort(List<StockItem> tempBagItems, Predicate<StockItem> match, bool needSort = true)
        {
            if (null != tempBagItems && null != match)
            {
                foreach (StockItem item in _tempStockItems)
                {
                    if (null != item && match(item))
                    {
                        tempBagItems.Add(item);
                    }
                }
                if (needSort)
                {
                    tempBagItems.Sort(_comparer);
                }
            }
        }

        public StockItemComparer GetComparer()
        {
            return _comparer;
        }

        /// <summary>
        /// Loads the display order on first read; after Clear it is loaded again from the role
        /// config.
        /// </summary>
        List<int> _ItemPosList
        {
            get
            {
                if (null == _itemPosList)
                {
                    _LoadItemPosList();
                }
                return _itemPosList;
            }
        }

        public int GetNewCount()
        {
            int count = 0;
            foreach (var item in _stockItems.Values)
            {
                if (item != null && item.IsNewGet)
                {
                    ++count;
                }
            }
            return count;
        }

        public bool HasUnusedGodStone()
        {
            // True as soon as any PropsItem with sub_type 12 is in the bag.
            SortedTable<int, StockItem>.ValueList allItems = GetAllBagItems();
            foreach (StockItem tempItem in allItems)
            {
                PropsItem item = tempItem as PropsItem;
                PropsItemTemplate config = item?.GetTemplate();
                if (null != config && 12 == config.sub_type)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasImproveCombatPowerEquipment()
        {
            bool isStronger = false;

            // Looks for a bag equipment piece the host player can wear that beats the one worn in
            // the same location; an empty matching location counts as an improvement at once.
            HostPlayerInfo hostPlayerInfo = Client.PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (null == hostPlayerInfo)
            {
                return false;
            }

            SortedTable<int, StockItem>.ValueList allItems = GetAllBagItems();
            foreach (StockItem baseItem in allItems)
            {
                isStronger = false;

                // Only usable equipment at or below the player's level, in the location range
                // Armor to EMERGY_STONE, and sharing a career bit with the player is considered.
                if (null == baseItem || baseItem.GetItemType() != StockItemType.Equip)
                {
                    continue;
                }

                EquipItemTemplate curEquip = baseItem.GetTemplate() as EquipItemTemplate;
                if (curEquip == null)
                {
                    continue;
                }
                if (curEquip.usable == false)
                {
                    continue;
                }
                if (hostPlayerInfo.Level < curEquip.required_level)
                {
                    continue;
                }
                if (curEquip.equip_location >= (int)EquipLocation.Armor && curEquip.equip_location <= (int)EquipLocation.EMERGY_STONE)
                {
                    // Career is tested as a bit mask: e.g. career 4 with mask 6 gives 4, a match,
                    // while mask 3 gives 0 and is skipped.
                    int careerMask = (int)hostPlayerInfo.Career & curEquip.career_mask;
                    if (0 != careerMask)
                    {
                        PlayerEquipInfo playerEquipInfo = hostPlayerInfo.GetEquip((EquipLocation)curEquip.equip_location);
                        EquipItem playerEquip = playerEquipInfo.GetEquipItem();
                        if (null == playerEquip)
                        {
                            return true;
                        }
                        var equipItem = baseItem as EquipItem;

                        // The first test compares GetOrigiCombatPower of the candidate and the
                        // worn item.
                        if (null != equipItem && equipItem.GetOrigiCombatPower() > playerEquip.GetOrigiCombatPower())
                        {
                            // 装备战力只是一个参考，还要减去套装战力的部分
                            isStronger = true;
                        }

                        if (isStronger)
                        {
                            // The script table is created here through the same Lua call that
                            // _CombatPowerScript uses, but it is not stored.
                            LuaInterface.LuaFunction scriptFunction = Lua.LuaManager.Instance.GetLuaFunction("functions.lua");
                            if (null != scriptFunction)
                            {
                                LuaInterface.LuaResult sr = scriptFunction.CallFunc("CreateCombatPowerInfo");
                                LuaInterface.LuaTable script = sr.GetObject() as LuaInterface.LuaTable;
                                if (null != script)
                                {
                                    LuaInterface.LuaFunction cachedFunc = script.GetFunction("ItemsetCombatPowerUseCached");
                                    if (null != cachedFunc)
                                    {
                                        // A negative value returned from Lua can cancel the win:
                                        // with GetCombatPower 500 for the candidate, 450 for the
                                        // worn item and -80 returned, 500 - 450 - 80 = -30 is
                                        // below zero, so the piece is not stronger. A zero or
                                        // positive value leaves the result unchanged.
                                        var extraValue = cachedFunc.CallFunc(hostPlayerInfo, equipItem).GetDouble();
                                        if (extraValue < 0)
                                        {
                                            // 如果当前穿上的装备已经获得套装能力，那么需要判断当前的套装战力是否高于这个装备的总的战力
                                            var curCp = equipItem.GetCombatPower();
                                            var cp = playerEquip.GetCombatPower();
                                            if (curCp - cp + extraValue < 0)
                                            {
                                                isStronger = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (isStronger)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //! 判断是否有可装备的套装
        public bool HasItemSetEquip()
        {
            // Unlike HasImproveCombatPowerEquipment, only the item set id and the career mask are
            // checked, not level, usability or what is worn.
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (null == hostPlayerInfo)
            {
                return false;
            }

            SortedTable<int, StockItem>.ValueList allItems = GetAllBagItems();
            foreach (StockItem baseItem in allItems)
            {
                if (null == baseItem || baseItem.GetItemType() != StockItemType.Equip)
                {
                    continue;
                }

                EquipItemTemplate curEquip = baseItem.GetTemplate() as EquipItemTemplate;
                if (curEquip != null && curEquip.item_set_id != 0 && (((int)hostPlayerInfo.Career) & curEquip.career_mask) != 0)
                {
                    return true;
                }
            }

            return false;
        }

        //! 检查礼包类道具，是否存在友情赠送的物品
        public bool HasGift()
        {
            SortedTable<int, StockItem>.ValueList allItems = GetAllBagItems();
            foreach (StockItem baseItem in allItems)
            {
                // Only props items are checked; IsGift is then called on the cast result.
                if (null == baseItem || baseItem.GetItemType() != StockItemType.Props)
                {
                    continue;
                }
                PropsItem item = baseItem as PropsItem;
                if (item.IsGift() == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lets other code raise OnGodStoneUsed, since a C# event can only be invoked from inside
        /// its declaring class.
        /// </summary>
        public void Fire_OnGodStoneUsed(int itemId)
        {
            if (null != OnGodStoneUsed)
            {
                OnGodStoneUsed(itemId);
            }
        }

        private LuaInterface.LuaTable _CombatPowerScript
        {
            get
            {
                // Created once through the Lua functions script; while creation yields null, each
                // read tries again.
                if (null == _combatPowerScript)
                {
                    LuaInterface.LuaFunction scriptFunction = Lua.LuaManager.Instance.GetLuaFunction("functions.lua");
                    if (null != scriptFunction)
                    {
                        LuaInterface.LuaResult sr = scriptFunction.CallFunc("CreateCombatPowerInfo");
                        _combatPowerScript = sr.GetObject() as LuaInterface.LuaTable;
                    }
                }
                return _combatPowerScript;
            }
        }

        private LuaInterface.LuaFunction _AllItemsetCombatPowerUseCachedFunc
        {
            get
            {
                // Looked up once from the combat power script and kept; it stays null and is
                // retried while the script or the function is missing.
                if (null == _allItemsetCombatPowerUseCachedFunc)
                {
                    var combatPowerScript = _CombatPowerScript;
                    if (null != combatPowerScript)
                    {
                        _allItemsetCombatPowerUseCachedFunc = combatPowerScript.GetFunction("AllItemsetCombatPowerUseCached");
                    }
                }
                return _allItemsetCombatPowerUseCachedFunc;
            }
        }
        LuaInterface.LuaTable _combatPowerScript;
        LuaInterface.LuaFunction _allItemsetCombatPowerUseCachedFunc;
    }
}
