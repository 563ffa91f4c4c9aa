/*
 * Turns GameLootManager and FishManager queries into plain lists and callbacks that Lua can use.
 */
using System;
using System.Collections.Generic;
using Unique.Loot;

namespace Client
{
    /// <summary>
    /// 游戏掉落系统的工具类
    /// </summary>
    [Lua.Wrappable]
    public static class GameLootUtility
    {
        /// <summary>
        /// Flattens the completed loot items into alternating id and count. Two items (5, 1) and
        /// (9, 3) give [5, 1, 9, 3], so the list length is always even.
        /// </summary>
        public static List<int> GetFirstCompletedLootItems()
        {
            List<int> ret = new List<int>();

            for (var e = GameLootManager.Instance.GetFirstCompletedLootItems(); e.MoveNext();)
            {
                DropItemInfoConverter item = e.Current;
                ret.Add(item.itemId);
                ret.Add(item.itemNum);
            }

            return ret;
        }

        public static List<int> GetItemsByDropID(int dropID)
        {
            return GameLootManager.Instance.GetItemsByDropID(dropID);
        }


        /// <summary>
        /// Calls function once for each picked loot handle whose LootData exists, then once for
        /// each used fishing hook with a LootData built from that hook's drop items.
        /// </summary>
        public static void IteratePickedItems(Action<LootData> function)
        {
            int[] clientHandles = GameLootManager.Instance.GetAllPickedLoot();
            for (int i = 0; i < clientHandles.Length; i++)
            {
                // The handle is reduced to its remainder by s_UnitIDRangeMask before the lookup,
                // and a handle with no loot data is skipped.
                LootData lootData = GameLootManager.Instance.GetLootData(
                    clientHandles[i] % GameLootManager.s_UnitIDRangeMask);

                if (null != lootData)
                {
                    function(lootData);
                }
            }
            
            int pickedFishCount = FishManager.Instance.getUsedHookTimes();
            for (int i = 0; i < pickedFishCount; ++i)
            {
                DropItemData[] fishRewardDatas = FishManager.Instance.GetDropItemDatas(i);
                
                // 创建和表现拾取的鱼获奖励时, 使用的是伪造的lootId.
                int fakeLootId = -1314520;
                // The same constant is passed as both ids, with 0 as the third argument.
                LootData lootData = new LootData(
                    fakeLootId,
                    fakeLootId,
                    0,
                    fishRewardDatas);
            
                function(lootData);
            }
        }

        public static int[] GetAllPickedLoot()
        {
            return GameLootManager.Instance.GetAllPickedLoot();
        }

        public static bool HasSecretRoom()
        {
            return GameLootManager.Instance.HasBirthPointByGroup(10100);
        }
    }
}
