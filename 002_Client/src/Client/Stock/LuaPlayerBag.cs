/*
 * Exposes the host player's bag to Lua as static functions, each resolving the current bag through
 * BagManager.Instance.GetPlayerBag() at call time rather than caching it. Query helpers either
 * forward to the bag or walk its items, and the collect helpers filter items through a match
 * function into one of two shared static lists. Those lists are cleared and refilled on every call
 * and returned as they are, so a caller must finish with one result before the next collect call
 * that uses the same list. Event helpers wrap a Lua function in a delegate, subscribe it to the
 * bag, and hand that delegate back as a handle for the matching Remove_ call. Properties read and
 * write size and capacity straight through to the bag.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Metadata;



namespace Client.Stock
{
    /// <summary>
    /// 玩家所有者一定是HostPlayer的背包
    /// </summary>
    [Lua.Wrappable]
    public static class LuaPlayerBag
    {
        #region Lua可见的接口

        #region // 查 以及相关容器、属性等

        /// <summary>
        /// Because this is an iterator, the bag is looked up only when enumeration starts, not when
        /// the method is called, and it is looked up again on each new enumeration.
        /// </summary>
        public static IEnumerable<StockItem> GetAllBagItems()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            foreach (var item in bag.GetAllBagItems())
                yield return item;
        }

        public static void ClearTempBag()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.ClearTempBag();
        }

        public static StockItem GetSelectedItem()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.GetSelectedItem();
        }

        /// <summary>
        /// Shared result buffer, starting with room for 64 items, used by both
        /// CollectBagItemsAndSort and CollectBagItemsByPosList, so a call to either one overwrites
        /// the list the other returned earlier.
        /// </summary>
        private static List<StockItem> _collectedBagItems = new List<StockItem>(64);

        public static IEnumerable<StockItem> CollectBagItemsAndSort(LuaFunction match, bool needSort = true)
        {
            // Clearing first means that when there is no bag, the caller gets an empty list
            // instead of the previous call's results.
            _collectedBagItems.Clear();

            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                foreach (var item in bag.GetAllBagItems())
                    if (item != null)
                    {
                        // The Lua function is called once per non-null item, and its result is
                        // read through GetBoolean with false given as the default argument; only
                        // items that read as true are kept.
                        var is_match = match.CallFunc(item).GetBoolean(false);
                        if (is_match)
                            _collectedBagItems.Add(item);
                    }

                // The bag's own comparer orders the matches; with needSort false, the list keeps
                // the order in which the bag enumerated the items.
                if (needSort)
                {
                    var comparer = bag.GetComparer();
                    _collectedBagItems.Sort(comparer);
                }
            }

            // The returned object is the static buffer itself, so it changes if a later collect
            // call runs while Lua still holds it.
            return _collectedBagItems;
        }

        /// <summary>
        /// Empties the shared bag buffer so that it stops holding item references until the next
        /// collect call fills it.
        /// </summary>
        public static void ClearCollectedBagItems()
        {
            _collectedBagItems.Clear();
        }

        /// <summary>
        /// A separate buffer for temp-bag results, so a bag result and a temp-bag result can be
        /// held at the same time without one overwriting the other.
        /// </summary>
        private static List<StockItem> _collectedTempBagItems = new List<StockItem>(64);

        /// <summary>
        /// Same filter-then-sort flow as CollectBagItemsAndSort, but over GetAllTempBagItems, and
        /// it sorts with the same bag comparer.
        /// </summary>
        public static IEnumerable<StockItem> CollectTempBagItemsAndSort(LuaFunction match, bool needSort = true)
        {
            _collectedTempBagItems.Clear();

            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                foreach (var item in bag.GetAllTempBagItems())
                    if (item != null)
                    {
                        var is_match = match.CallFunc(item).GetBoolean(false);
                        if (is_match)
                            _collectedTempBagItems.Add(item);
                    }

                if (needSort)
                {
                    var comparer = bag.GetComparer();
                    _collectedTempBagItems.Sort(comparer);
                }
            }

            return _collectedTempBagItems;
        }

        /// <summary>
        /// Takes a C# predicate instead of a Lua function and lets the bag fill the shared
        /// _collectedBagItems buffer itself, which is why the buffer is cleared here first.
        /// </summary>
        public static IEnumerable<StockItem> CollectBagItemsByPosList(System.Predicate<StockItem> match)
        {
            _collectedBagItems.Clear();

            var bag = BagManager.Instance.GetPlayerBag();
            bag.CollectBagItemsByPosList(_collectedBagItems, match);

            return _collectedBagItems;
        }

        public static void ReSortBagItems()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.ReSortBagItems();
        }

        public static void ClearCollectedTempBagItems()
        {
            _collectedTempBagItems.Clear();
        }

        /// <summary>
        /// With no argument, null is forwarded to the bag's SetSelectedItem.
        /// </summary>
        public static void SetSelectedItem(StockItem item = null)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.SetSelectedItem(item);
        }

        public static bool IsBagFull()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.IsBagFull();
        }
        public static bool IsBagFullOnConsume()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.IsBagFullOnConsume();
        }
        /// <summary>
        /// Both lists are passed unchanged to the bag, which does the whole check.
        /// </summary>
        public static bool IsBagFullAfterPickUp(List<int> ids, List<int> counts)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.IsBagFullAfterPickUp(ids, counts);
        }
        public static bool IsBagFullAfterPickUpOnConsume(List<int> ids, List<int> counts)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.IsBagFullAfterPickUpOnConsume(ids, counts);
        }

        public static bool IsBagOver()
        {
            return BagManager.Instance.GetPlayerBag().IsBagOver();
        }

        public static bool IsBagOverOnConsume()
        {
            return BagManager.Instance.GetPlayerBag().IsBagOverOnConsume();
        }

        /// <summary>
        /// Stops at the first item whose IsNewGet is true; returns false when there is no bag or no
        /// item is flagged.
        /// </summary>
        public static bool IsBagGetNewItem()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                var itemList = bag.GetAllBagItems();
                foreach (var item in itemList)
                {
                    if (item.IsNewGet == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A new non-equipment item returns true at once, while new equipment counts only when its
        /// location is neither PetComponet81 nor PetCostume50. For example, a bag whose only new
        /// item is equipment at PetCostume50 gives false.
        /// </summary>
        public static bool IsBagGetNewItemNotPetEquip()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                var itemList = bag.GetAllBagItems();
                foreach (var item in itemList)
                {
                    if (item.IsNewGet == true)
                    {
                        EquipItem equip = item as EquipItem;
                        if (equip != null)
                        {
                            var equipLoaction = equip.GetEquipLocation();
                            if (equipLoaction != EquipLocation.PetComponet81 && equipLoaction != EquipLocation.PetCostume50)
                                return true;
                        }
                        else
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The counterpart of IsBagGetNewItemNotPetEquip: only new EquipItems at PetComponet81 or
        /// PetCostume50 count, and new items that are not equipment are ignored.
        /// </summary>
        public static bool IsBagGetNewPetEquip()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                var itemList = bag.GetAllBagItems();
                foreach (var item in itemList)
                {
                    if (item.IsNewGet == true)
                    {
                        EquipItem equip = item as EquipItem;
                        if (equip != null)
                        {
                            var equipLoaction = equip.GetEquipLocation();
                            if (equipLoaction == EquipLocation.PetComponet81 || equipLoaction == EquipLocation.PetCostume50)
                                return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks for a Props item whose template sub_type is 4, whose required_level the host
        /// player has reached, and whose param1 PlayerGemTools.IsGemPluggable accepts for the given
        /// equipment location and slot. The loop breaks at the first such item.
        /// </summary>
        public static bool ExistingPluggableGems(int equipLocation, int slotIndex)
        {
            var hasGem = false;
            var bag = BagManager.Instance.GetPlayerBag();
            if (bag != null)
            {
                var itemList = bag.GetAllBagItems();
                foreach (var item in itemList)
                {
                    if (item != null && item.GetItemType() == StockItemType.Props)
                    {
                        var props = item.GetTemplate() as PropsItemTemplate;
                        if (props != null && props.sub_type == 4)
                        {
                            // The host player's info is fetched again for each candidate item that
                            // passes the template check.
                            var info = PlayerInfoManager.Instance.GetHostPlayerInfo();
                            if (info.Level >= props.required_level)
                            {
                                var isExisting = PlayerGemTools.IsGemPluggable(props.param1, equipLocation, slotIndex);
                                if (isExisting)
                                {
                                    hasGem = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return hasGem;
        }

        public static StockItem GetItem(int id)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.GetItem(id);
        }
        /// <summary>
        /// Returns -1 when the bag has no item with this id; otherwise it returns the item's
        /// position.
        /// </summary>
        public static int GetItemPos(int id)
        {
            var item = GetItem(id);
            return item == null ? -1 : item.GetPosition();
        }
        public static int GetItemCount(int id)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.GetItemCount(id);
        }

        /// <summary>
        /// With a null match, this returns 0 without touching the bag. Otherwise the bag counts the
        /// items for which the Lua function reads as true, and null items are skipped before the
        /// function is called.
        /// </summary>
        public static int GetItemCount(LuaFunction match)
        {
            if (match != null)
            {
                var bag = BagManager.Instance.GetPlayerBag();
                var count = bag.GetItemCount(item =>
                {
                    return item != null && match.CallFunc(item).GetBoolean(false);
                });
                return count;
            }
            return 0;
        }

        /// <summary>
        /// The is check keeps the cast from yielding null, so IsRune is called only on PropsItem
        /// instances.
        /// </summary>
        public static int GetRuneItemCount()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.GetItemCount(item =>
            {
                return item is PropsItem && (item as PropsItem).IsRune();
            });
        }

        /// <summary>
        /// 新得到的物品数量
        /// </summary>
        /// <returns></returns>
        public static int GetNewCount()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.GetNewCount();
        }

        /// <summary>
        /// 是否有未使用的神恩晶石
        /// </summary>
        /// <returns></returns>
        public static bool HasUnusedGodStone()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.HasUnusedGodStone();
        }

        /// <summary>
        /// 是否有可能提升角色战斗力的装备
        /// </summary>
        /// <returns></returns>
        public static bool HasImproveCombatPowerEquipment()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            return bag.HasImproveCombatPowerEquipment();
        }

        /// <summary>
        /// 是否有未激活的套装碎片
        /// </summary>       
        public static bool HasItemSetEquip()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            // Unlike most forwarders here, this one returns false instead of dereferencing a
            // missing bag.
            return bag != null && bag.HasItemSetEquip();
        }

        /// <summary>
        /// 是否拥有宝箱物品
        /// </summary>
        public static bool HasGift()
        {
            // Returns false when there is no bag, like HasItemSetEquip.
            var bag = BagManager.Instance.GetPlayerBag();
            return bag != null && bag.HasGift();
        }

        /// <summary>
        /// 弹出套装激活提示窗口
        /// </summary>
        public static void ShowItemSetActiveHint(string s)
        {
            Client.UI.Controller.UIItemSetActiveController.ShowItemSetActiveHint(s);
        }

        /// <summary>
        /// Adds up stack counts rather than counting entries: MiscItems with template sub_type 4 in
        /// stacks of 3 and 5 give 8. Returns 0 when there is no bag.
        /// </summary>
        public static int GetGeneralPetPiecesCount()
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var count = 0;
            if (bag != null)
            {
                var itemList = bag.GetAllBagItems();
                foreach (var item in itemList)
                {
                    var miscItem = item as MiscItem;
                    if (miscItem != null && miscItem.GetTemplate().sub_type == 4)
                    {
                        count += miscItem.GetCount();
                    }
                }
            }

            return count;
        }

        #endregion

        #region // 事件

        /// <summary>
        /// The returned delegate is the only handle that can unsubscribe this callback. Event
        /// removal matches by delegate equality, and a new wrapper around the same LuaFunction
        /// would not match. A null func subscribes null, which leaves the event unchanged, and
        /// returns null.
        /// </summary>
        public static object Add_OnItemChanged(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            // The wrapper passes the bag and the item through to the Lua function unchanged.
            var act = func == null ? null : new System.Action<PlayerBag, StockItem>(delegate (PlayerBag p0, StockItem p1)
            {
                func.CallAction(p0, p1);
            });
            bag.OnItemChanged += act;
            return act;
        }

        /// <summary>
        /// The handle is cast with as, so anything that is not the delegate returned by
        /// Add_OnItemChanged becomes null, and removing null leaves the subscribers unchanged.
        /// </summary>
        public static void Remove_OnItemChanged(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnItemChanged -= (arg as System.Action<PlayerBag, StockItem>);
        }

        /// <summary>
        /// Same handle protocol as Add_OnItemChanged; release the returned object with
        /// Remove_OnItemRemoved.
        /// </summary>
        public static object Add_OnItemRemoved(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<PlayerBag, StockItem>(delegate (PlayerBag p0, StockItem p1)
            {
                func.CallAction(p0, p1);
            });
            bag.OnItemRemoved += act;
            return act;
        }

        public static void Remove_OnItemRemoved(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnItemRemoved -= (arg as System.Action<PlayerBag, StockItem>);
        }

        /// <summary>
        /// Same handle protocol; release the returned object with Remove_OnItemSelected.
        /// </summary>
        public static object Add_OnItemSelected(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<PlayerBag, StockItem>(delegate (PlayerBag p0, StockItem p1)
            {
                func.CallAction(p0, p1);
            });
            bag.OnItemSelected += act;
            return act;
        }

        public static void Remove_OnItemSelected(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnItemSelected -= (arg as System.Action<PlayerBag, StockItem>);
        }

        /// <summary>
        /// The capacity event carries only the bag, so the wrapper is an Action of PlayerBag and
        /// its handle must be removed with Remove_OnCapacityChanged.
        /// </summary>
        public static object Add_OnCapacityChanged(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<PlayerBag>(delegate (PlayerBag p0)
            {
                func.CallAction(p0);
            });
            bag.OnCapacityChanged += act;
            return act;
        }

        public static void Remove_OnCapacityChanged(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnCapacityChanged -= (arg as System.Action<PlayerBag>);
        }

        /// <summary>
        /// Same single-argument wrapper as the capacity event, subscribed to OnTempBagSizeChanged
        /// instead.
        /// </summary>
        public static object Add_OnTempBagSizeChanged(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<PlayerBag>(delegate (PlayerBag p0)
            {
                func.CallAction(p0);
            });
            bag.OnTempBagSizeChanged += act;
            return act;
        }

        public static void Remove_OnTempBagSizeChanged(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnTempBagSizeChanged -= (arg as System.Action<PlayerBag>);
        }

        /// <summary>
        /// God stone events carry a single int, so this wrapper passes that int to Lua, and its
        /// handle is typed differently from the item-event handles.
        /// </summary>
        public static object Add_OnGodStoneGot(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<int>(delegate (int p0)
            {
                func.CallAction(p0);
            });
            bag.OnGodStoneGot += act;
            return act;
        }

        public static void Remove_OnGodStoneGot(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnGodStoneGot -= (arg as System.Action<int>);
        }

        /// <summary>
        /// Same int wrapper as OnGodStoneGot; pass the returned object to Remove_OnGodStoneUsed.
        /// </summary>
        public static object Add_OnGodStoneUsed(LuaFunction func)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            var act = func == null ? null : new System.Action<int>(delegate (int p0)
            {
                func.CallAction(p0);
            });
            bag.OnGodStoneUsed += act;
            return act;
        }

        public static void Remove_OnGodStoneUsed(object arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.OnGodStoneUsed -= (arg as System.Action<int>);
        }

        /// <summary>
        /// Lets Lua ask the bag to raise its used event for the given item id, which reaches any
        /// wrappers added through Add_OnGodStoneUsed.
        /// </summary>
        public static void Fire_OnGodStoneUsed(int itemId)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.Fire_OnGodStoneUsed(itemId);
        }

        #endregion

        #region // 属性

        /// <summary>
        /// Each read asks the current bag, so the value follows the bag rather than a cached copy.
        /// </summary>
        public static int TempBagSize
        {
            get
            {
                var bag = BagManager.Instance.GetPlayerBag();
                return bag.TempBagSize;
            }
        }

        public static int BagSize
        {
            get
            {
                var bag = BagManager.Instance.GetPlayerBag();
                return bag.BagSize;
            }
        }

        /// <summary>
        /// The setter writes straight into the bag's BagCapacity, and every read goes back to the
        /// bag, so Lua never sees a stale copy.
        /// </summary>
        public static int BagCapacity
        {
            get
            {
                var bag = BagManager.Instance.GetPlayerBag();
                return bag.BagCapacity;
            }
            set
            {
                var bag = BagManager.Instance.GetPlayerBag();
                bag.BagCapacity = value;
            }
        }

        #endregion

        #endregion
    }
}
