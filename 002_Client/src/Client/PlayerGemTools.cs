/*
 * Answers gem questions from metadata tables and equipment state: which equipment slot takes which
 * gem type, the upgrade recipes linking a gem to its higher and lower tiers, totals of socketed
 * gem levels and counts, and whether anything needs the player's attention. The upgrade lookups
 * scan the ItemUpgradeTemplate table from the start on every call, and CanGemBeUpgraded follows
 * that chain downward recursively. Gem echo tiers are loaded once into a static list sorted by
 * gem_level_sum. GetCurrentGemEchoLevel binary-searches that list, and GetGemEchoByLevel indexes
 * it using the same level numbers.
 */
using System;
using System.Collections.Generic;
using Client.Stock;
using Metadata;

namespace Client
{
    /// <summary>
    /// Lua实现的宝石工具
    /// </summary>
    [Lua.Wrappable]
    class PlayerGemTools
    {
        /// <summary>
        /// Filled lazily by _CheckOrderGemEchoList and never reset. Index i is echo level i, in
        /// ascending gem_level_sum order.
        /// </summary>
        private static List<GemEchoTemplate> _allTemplateAscendOrdered = new List<GemEchoTemplate>();

        public static EquipSlotConfig.Slot GetEquipSlot(int index, int location)
        {
            var equipSlot = EquipSlotConfig.GetEquipSlotByLocation(location);
            // A negative or too-large index, or an unknown location, gives null instead of
            // throwing.
            if (equipSlot == null || equipSlot.slots == null || index < 0 || index >= equipSlot.slots.Length)
            {
                return null;
            }
            return equipSlot.slots[index];
        }

        public static bool IsGemPluggable(int gemType, int equipLocation, int slotIndex)
        {
            var type = GemTypeConfig.GetGemType(gemType);
            var equipSlot = EquipSlotConfig.GetEquipSlotByLocation(equipLocation);
            // A gem fits when its type's slot_mask shares a bit with the slot's mask. For example,
            // slot_mask 5 (binary 101) against mask 4 (binary 100) gives 4, so it fits; against
            // mask 2 it gives 0, so it does not.
            return type != null && slotIndex >= 0 && equipSlot != null && equipSlot.slots != null &&
                   equipSlot.slots.Length > slotIndex && (type.slot_mask & equipSlot.slots[slotIndex].mask) > 0;
        }

        /// <summary>
        /// 获取通过指定补充道具升级之后的道具id。
        /// 与GetUpgradeSrcId一起配合提供通过升级道具追溯低阶道具的功能
        /// </summary>
        /// <param name="itemsrc">补充道具的道具id</param>
        public static int GetUpgradedItemID(int itemsrc)
        {
            // Scans every recipe and returns the target of the first one whose source is itemsrc,
            // in the table's enumeration order. A result of 0 means no recipe upgrades that item.
            var table = MetadataManager.Instance.GetTemplateTable<ItemUpgradeTemplate>(false);
            var it = table.GetEnumerator();
            while (it.MoveNext())
            {
                var ele = it.Current;
                var upgradeTemplate = ele.Value as ItemUpgradeTemplate;
                if (upgradeTemplate.src_item_id == itemsrc)
                {
                    return upgradeTemplate.dst_item_id;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取升级到目标道具的补充道具个数
        /// </summary>
        /// <param name="itemsrc">补充道具</param>
        /// <param name="itemdst">升级到的目标道具</param>
        public static int GetUpgradeCount(int itemsrc, int itemdst)
        {
            var table = MetadataManager.Instance.GetTemplateTable<ItemUpgradeTemplate>(false);
            var it = table.GetEnumerator();
            while (it.MoveNext())
            {
                var ele = it.Current;
                var upgradeTemplate = ele.Value as ItemUpgradeTemplate;
                // Both ends must match. The result is the recipe's src_item_count, or 0 when no
                // such recipe exists.
                if (upgradeTemplate.src_item_id == itemsrc && upgradeTemplate.dst_item_id == itemdst)
                {
                    return upgradeTemplate.src_item_count;
                }
            }
            return 0;
        }

        /// <summary>
        /// 查找指定补充道具的补充道具
        /// </summary>
        /// <param name="itemDest">补充道具</param>
        public static int GetUpgradeSrcId(int itemDest)
        {
            var table = MetadataManager.Instance.GetTemplateTable<ItemUpgradeTemplate>(false);
            var it = table.GetEnumerator();
            while (it.MoveNext())
            {
                var ele = it.Current;
                var upgradeTemplate = ele.Value as ItemUpgradeTemplate;
                // The reverse of GetUpgradedItemID: the first recipe that produces itemDest gives
                // the lower-tier id, or 0 when nothing upgrades into it.
                if (upgradeTemplate.dst_item_id == itemDest)
                {
                    return upgradeTemplate.src_item_id;
                }
            }
            return 0;
        }

        /// <summary>
        /// 返回宝石类型信息
        /// </summary>
        public static string GetGemTypeName(int gemType)
        {
            // An unknown gem type gives an empty string; GetGemTypeValidSlotText below does the
            // same.
            var type = GemTypeConfig.GetGemType(gemType);
            if (type == null)
            {
                return "";
            }
            return type.name.text;
        }

        /// <summary>
        /// 返回宝石类型对应低级
        /// </summary>
        public static int GetGemTypeBaseId(int slotMask)
        {
            return GemTypeConfig.GetBaseGemId(slotMask);
        }

        /// <summary>
        /// 返回宝石类型可镶嵌孔位
        /// </summary>
        public static string GetGemTypeValidSlotText(int gemType)
        {
            var type = GemTypeConfig.GetGemType(gemType);
            if (type == null)
            {
                return "";
            }
            return type.valid_slot_desc.text;
        }

        /// <summary>
        /// 获取玩家总镶嵌的宝石等级
        /// </summary>
        public static int GetPlayerGemLevelSum(PlayerInfo player)
        {
            var gemSum = 0;
            // Walks locations from 0 up to, but not including, MainMax. Empty equipment slots are
            // skipped, and each gem found adds its template's item_level.
            for (var i = 0; i < (int)EquipLocation.MainMax; i++)
            {
                var equipInfo = player.GetEquip((EquipLocation)i);
                if (equipInfo.GetEquipItem() != null)
                {
                    var holeCount = equipInfo.GetEquipItem().GetHoleCount();
                    for (var j = 0; j < holeCount; j++)
                    {
                        var gemid = equipInfo.GetEquipItem().GetGemID(j);
                        // Gem id 0 marks an empty hole and skips the template lookup.
                        var gem = gemid != 0 ? ItemBaseTemplate.GetTemplate(gemid) as PropsItemTemplate : null;
                        if (gem != null)
                        {
                            gemSum += gem.item_level;
                        }
                    }
                }
            }
            return gemSum;
        }

        public static int GetCurrentGemEchoLevel(PlayerInfo player)
        {
            _CheckOrderGemEchoList();
            var gemLevelSum = PlayerGemTools.GetPlayerGemLevelSum(player);
            // Binary search for the last echo tier whose gem_level_sum does not exceed the
            // player's sum. low starts at -1, so the result is -1 when even the first tier is out
            // of reach or the list is empty.
            var low = -1;
            var high = _allTemplateAscendOrdered.Count - 1;
            while (low < high)
            {
                // Rounding mid up keeps low = mid from looping forever. Example with sums {0, 10,
                // 20} and a total of 15: mid 1 (10 ≤ 15) sets low to 1, mid 2 (20 > 15) sets high
                // to 1, and the loop ends returning 1.
                var mid = (low + high + 1) / 2;
                if (_allTemplateAscendOrdered[mid].gem_level_sum > gemLevelSum)
                {
                    high = mid - 1;
                }
                else
                {
                    low = mid;
                }
            }

            return high;
        }

        public static int GetHostPlayerTotalGemLevel(bool includePet = false)
        {
            var totalLevel = 0;
            var heroInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (heroInfo != null)
            {
                // includePet widens the range to AdornmentEnd. Both bounds start at location 1 and
                // include the end location itself.
                var location = includePet
                                   ? EquipLocation.AdornmentEnd
                                   : EquipLocation.MainEnd;
                for (var i = 1; i <= (int)location; i++)
                {
                    var equipInfo = heroInfo.GetEquip((EquipLocation)i);
                    var equip = equipInfo.GetEquipItem();
                    if (equip != null)
                    {
                        var holeCount = equip.GetHoleCount();
                        for (var j = 0; j < holeCount; j++)
                        {
                            // A hole id of 0 or less is empty. A gem whose template is not a
                            // PropsItemTemplate adds nothing.
                            var gemID = equip.GetGemID(j);
                            if (gemID > 0)
                            {
                                var gem = ItemBaseTemplate.GetTemplate(gemID) as PropsItemTemplate;
                                if (gem != null)
                                {
                                    totalLevel += gem.item_level;
                                }
                            }
                        }
                    }
                }
            }
            return totalLevel;
        }

        public static int GetHostPlayerTotalGemCount(bool includePet = false)
        {
            int totalCount = 0;
            var heroInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (heroInfo != null)
            {
                var location = includePet ? EquipLocation.AdornmentEnd : EquipLocation.MainEnd;
                for (var i = 1; i <= (int)location; i++)
                {
                    var equipInfo = heroInfo.GetEquip((EquipLocation)i);
                    var equip = equipInfo.GetEquipItem();
                    if (equip != null)
                    {
                        var holeCount = equip.GetHoleCount();
                        for (int j = 0; j < holeCount; j++)
                        {
                            var gemID = equip.GetGemID(j);
                            // Counts filled holes only, without looking up any template.
                            if (gemID > 0)
                            {
                                totalCount++;
                            }
                        }
                    }
                }
            }
            return totalCount;
        }

        public static int GetHostPlayerSpecialGemCount(int level, bool includePet = false)
        {
            int totalCount = 0;
            var heroInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (heroInfo != null)
            {
                var location = includePet ? EquipLocation.AdornmentEnd : EquipLocation.MainEnd;
                for (var i = 1; i <= (int)location; i++)
                {
                    var equipInfo = heroInfo.GetEquip((EquipLocation)i);
                    var equip = equipInfo.GetEquipItem();
                    if (equip != null)
                    {
                        var holeCount = equip.GetHoleCount();
                        for (int j = 0; j < holeCount; j++)
                        {
                            var gemID = equip.GetGemID(j);
                            // Compares the gem template's item level against the level argument;
                            // empty holes are skipped.
                            var gem = gemID > 0 ? ItemBaseTemplate.GetTemplate(gemID) as PropsItemTemplate : null;
                            if (gem != null && gem.item_level >= level)
                            {
                                totalCount++;
                            }
                        }
                    }
                }
            }
            return totalCount;
        }

        /// <summary>
        /// 是否宝石需要关注
        /// </summary>
        public static bool IsGemNeedAttention(bool includePet = false)
        {
            // Checks each hole of each equipped item and returns true on the first reason it
            // finds: an empty hole, a socketed gem the bag can upgrade, or a bag gem of higher
            // item_level that the host's level allows and that fits that hole. If no hole gives a
            // reason, any bag gem stack that can be upgraded on its own also counts. Without both
            // host info and a bag, the result is false.
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            var playerBag = BagManager.Instance.GetPlayerBag();
            if (hostPlayerInfo != null && playerBag != null)
            {
                List<StockItem> items = null;
                var eLocation = includePet ? EquipLocation.AdornmentEnd : EquipLocation.MainEnd;
                for (var i = 1; i <= (int)eLocation; i++)
                {
                    var equipInfo = hostPlayerInfo.GetEquip((EquipLocation)i);
                    var equip = equipInfo.GetEquipItem();
                    if (equip != null)
                    {
                        var holeCount = equip.GetHoleCount();
                        for (int j = 0; j < holeCount; j++)
                        {
                            var gemID = equip.GetGemID(j);
                            if (gemID <= 0)
                            {
                                return true; //有宝石孔未镶嵌
                            }
                            var upgradedItemId = PlayerGemTools.GetUpgradedItemID(gemID);
                            if (upgradedItemId > 0)
                            {
                                var needItemCount = PlayerGemTools.GetUpgradeCount(gemID, upgradedItemId);
                                // Asks for one fewer than the recipe's source count, taking the
                                // gem already in the hole as the last one.
                                if (PlayerGemTools.CanGemBeUpgraded(playerBag, gemID, needItemCount - 1))
                                {
                                    return true; //有可升级宝石
                                }
                            }
                            // The bag gem list (equip items whose props template has sub_type 4)
                            // is built at most once per call and reused for every hole and for the
                            // final check.
                            if (items == null)
                            {
                                items = new List<StockItem>();
                                playerBag.CollectBagItemsAndSort(items, (item) =>
                                {
                                    return item.GetItemType() == StockItemType.EquipItem &&
                                           (item.GetTemplate() as PropsItemTemplate).sub_type == 4;
                                }, false);
                            }
                            if (items.Count > 0)
                            {
                                var gem = ItemBaseTemplate.GetTemplate(gemID);
                                for (var q = 0; q < items.Count; q++)
                                {
                                    var bagGem = items[q].GetTemplate() as PropsItemTemplate;
                                    if (bagGem != null)
                                    {
                                        // bagGem.param1 is passed as the gem type and tested
                                        // against equipment location i and hole j.
                                        if (bagGem.required_level <= hostPlayerInfo.Level &&
                                            bagGem.item_level > gem.item_level &&
                                            PlayerGemTools.IsGemPluggable(bagGem.param1, i, j))
                                        {
                                            //替换的高级对应的宝石的等级限制
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when no hole decided the answer; the list can still be null here if no
                // equipped item had holes.
                if (items == null)
                {
                    items = new List<StockItem>();
                    playerBag.CollectBagItemsAndSort(items, (item) =>
                    {
                        return item.GetItemType() == StockItemType.EquipItem &&
                               (item.GetTemplate() as PropsItemTemplate).sub_type == 4;
                    }, false);
                }
                if (items.Count > 0)
                {
                    for (var q = 0; q < items.Count; q++)
                    {
                        if (_IsGemCanUpgradeInBag(items[q], hostPlayerInfo.Level))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static bool CanGemBeUpgraded(PlayerBag bag, int gemID, int needCount)
        {
            if (bag != null)
            {
                // Counts the copies already held first; only the shortfall is sought from the tier
                // below.
                var count = bag.GetItemCount(gemID);
                if (needCount <= count)
                {
                    return true;
                }
                var itemTemplate = ItemBaseTemplate.GetTemplate(gemID);
                // Level 1 ends the recursion: a shortfall at that tier gives false.
                if (itemTemplate != null && itemTemplate.item_level == 1)
                {
                    return false;
                }
                var srcID = PlayerGemTools.GetUpgradeSrcId(gemID);
                var srcItemCount = PlayerGemTools.GetUpgradeCount(srcID, gemID);
                // Each missing gem costs srcItemCount of the tier below. Example: needing 2 with 0
                // held and a 3-to-1 recipe asks for 6 of the tier below. Holding 4 of those leaves
                // 2 short, which asks for 6 of the next tier down, and so on until level 1.
                return CanGemBeUpgraded(bag, srcID, srcItemCount * (needCount - count));
            }
            return false;
        }

        /// <summary>
        /// 获取背包里的可升级的物品
        /// </summary>
        public static IEnumerable<StockItem> GetGemCanUpgradeListInBag()
        {
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                // Filters the bag through _IsGemCanUpgradeInBag at the host's current level;
                // without host info an empty list comes back.
                return LuaPlayerBag.CollectBagItemsByPosList(
                    (item) => _IsGemCanUpgradeInBag(item, hostPlayerInfo.Level)
                    );
            }
            return new List<StockItem>();
        }

        private static bool _IsGemCanUpgradeInBag(StockItem item, int playerLevel)
        {
            if (item != null)
            {
                // A stack qualifies when it has at least three copies, is a gem (an equip item
                // with props sub_type 4), has an upgrade target, and that target's required_level
                // is not above playerLevel.
                const int kMinUpgradeCount = 3;
                if (item.GetCount() >= kMinUpgradeCount &&
                    item.GetItemType() == StockItemType.EquipItem &&
                    (item.GetTemplate() as PropsItemTemplate).sub_type == 4)
                {
                    var upgradedItemId = PlayerGemTools.GetUpgradedItemID(item.GetTemplateID());
                    if (upgradedItemId > 0)
                    {
                        var baseTemplate = ItemBaseTemplate.GetTemplate(upgradedItemId);
                        if (baseTemplate != null && baseTemplate.required_level <= playerLevel)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static GemEchoTemplate GetGemEchoByLevel(int level)
        {
            _CheckOrderGemEchoList();
            // level is an index into the sorted list, the same numbering GetCurrentGemEchoLevel
            // returns, so its -1 result gives null here.
            if (level >= 0 && level < _allTemplateAscendOrdered.Count)
            {
                return _allTemplateAscendOrdered[level];
            }
            return null;
        }

        private static void _CheckOrderGemEchoList()
        {
            // Loads only while the list is empty, so an empty echo table is scanned again on every
            // call.
            if (_allTemplateAscendOrdered.Count == 0)
            {
                var table = MetadataManager.Instance.GetTemplateTable<GemEchoTemplate>(false);
                var it = table.GetEnumerator();
                while (it.MoveNext())
                {
                    var ele = it.Current;
                    var gemEcho = ele.Value as GemEchoTemplate;
                    _allTemplateAscendOrdered.Add(gemEcho);
                }
                _allTemplateAscendOrdered.Sort((a, b) =>
                {
                    // Sorts by ascending gem_level_sum, which the binary search in
                    // GetCurrentGemEchoLevel depends on.
                    return a.gem_level_sum - b.gem_level_sum;
                });
            }
        }
    }
}
