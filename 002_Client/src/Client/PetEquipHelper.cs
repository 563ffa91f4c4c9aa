/*
 * Gathers pet equipment from the player's bag and answers two questions about that list. The first
 * is whether any item is newly obtained. The second is whether any item would beat, in combat
 * power, what an unlocked and occupied pet team wears in the same slot. IsPetEquipArrowUp casts
 * every item to EquipItem, so it expects the list built by GetPetEquipItemInBag.
 */
using System.Collections.Generic;
using Client.UI.Window;

namespace Client
{
    public class PetEquipHelper
    {
        /**
         * 获取背包里幻宠装备的物品
         * @return 
         */
        public static List<Client.Stock.StockItem> GetPetEquipItemInBag()
        {
            List<Client.Stock.StockItem> items = new List<Client.Stock.StockItem>();
            Client.Stock.PlayerBag bag = Client.Stock.BagManager.Instance.GetPlayerBag();
            // The filter keeps only Equip-type items whose location is PetEquip1 or PetEquip2. The
            // trailing true is passed through to the bag's collect-and-sort call.
            bag.CollectBagItemsAndSort(items, (Client.Stock.StockItem stockitem) =>
            {
                if (stockitem.GetItemType() == StockItemType.Equip)
                {
                    var equip = stockitem as Client.Stock.EquipItem;
                    if (equip.GetEquipLocation() == EquipLocation.PetEquip1 || equip.GetEquipLocation() == EquipLocation.PetEquip2)
                    {
                        return true;
                    }
                }
                return false;
            }, true);
            return items;
        }

        /**
         * 判断背包里是否有新的幻宠装备
         * @param items
         * @return 
         */
        public static bool HasPlayerBagPetEquipNew(List<Client.Stock.StockItem> items)
        {
            // Stops at the first item flagged IsNewGet; an empty list returns false.
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].IsNewGet)
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * 判断是否幻宠装备向上箭头
         * @return 
         */
        public static bool IsPetEquipArrowUp(List<Client.Stock.StockItem> items)
        {
            var hostInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            var hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            int teamCount = PetCfg.PetTeamCount;
            for (int teamId = 0; teamId < teamCount; teamId++)        //队伍的数量
            {
                // 首先检查下该队伍是否已开启
                int teamPetIndex = teamId * 2 + 1;
                bool IsPetUnlock = UIPetsUnlockTools.GetPetUnlock(teamPetIndex);
                if (!IsPetUnlock)
                {
                    continue;
                }

                // 再判断该队伍是否有幻宠
                int masterId = hostPetsInfo.GetPetIdByTeamDuty(teamId, PetDutyEnum.Master);
                int slaveId = hostPetsInfo.GetPetIdByTeamDuty(teamId, PetDutyEnum.Slave);
                // A team with neither a master id nor a slave id above zero has no pet to equip,
                // so it is skipped.
                if (masterId <= 0 && slaveId <= 0)
                {
                    continue;
                }

                // 判断该队伍的幻宠是否达到装备开启的条件
                for (int i = 0; i < items.Count; i++)    //物品实例
                {
                    var equip = items[i] as Client.Stock.EquipItem;
                    // Items whose required level exceeds the host player's level never trigger the
                    // arrow.
                    if (hostInfo.Level < equip.GetTemplate().required_level)
                    {
                        continue;
                    }
                    // 该装备是幻宠装备
                    else
                    {

                        //判断是否箭头向上
                        EquipLocation loc = equip.GetEquipLocation();
                        var petTeamInfo = hostPetsInfo.GetPetTeamInfo(teamId);
                        var eqInfo = petTeamInfo.GetEquip(loc);
                        // An empty slot counts as power 0, so any usable item with positive power
                        // shows the arrow for that team.
                        int curPower = 0;
                        if (eqInfo.GetEquipItem() != null)
                        {
                            curPower = eqInfo.GetEquipItem().GetOrigiCombatPower();
                        }

                        // Returns true on the first item stronger than what its slot currently
                        // holds, in any qualifying team.
                        if (equip.GetOrigiCombatPower() > curPower)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

    }
}
