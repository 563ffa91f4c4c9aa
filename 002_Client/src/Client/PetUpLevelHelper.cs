/*
 * Decides whether the pet's level-up hint should show, by checking whether the experience fish in
 * the bag can lift the pet to a target level. ShowUpLevelHint filters to follow pets below the
 * level cap and asks CanUpLevel about the next level only. CanUpLevel first gets the experience
 * needed from _CouldUpLevel, which also checks that the target is above the pet's level, not above
 * the host player's level and not above the cap, then adds up the experience in the bag.
 */
using System.Collections.Generic;
using Metadata;
using Client.Stock;

namespace Client
{
    [Lua.Wrappable]
    public class PetUpLevelHelper
    {
        /// <summary>
        /// Shared scratch list, cleared before and after each bag scan.
        /// </summary>
        private static List<StockItem> _bagItems = new List<StockItem>();

        public static bool ShowUpLevelHint(SinglePetInfo singlePetInfo)
        {
            if (singlePetInfo == null || singlePetInfo.Detail == null)
            {
                return false;
            }
            // 是否为跟随宠物
             HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
             if (!hostPetsInfo.IsFollowPet(singlePetInfo.PetId))
             {
                 return false;
             }
            // 是否为不满级
            var detail = singlePetInfo.Detail;
            if (detail.level >= PetCfg.PetLevelMax)
            {
                return false;
            }

            return CanUpLevel(singlePetInfo, detail.level + 1);
        }
			
        public static bool CanUpLevel(SinglePetInfo singlePetsInfo, int tolevel)
        {
            int expNeed;
            bool upLevel = _CouldUpLevel(singlePetsInfo, tolevel, out expNeed);
            if (upLevel)
            {
                upLevel = _IsShrimpEnough(expNeed);
            }

            return upLevel;
        }
        /// <summary>
        /// Example: pet level 5 with 40 exp and target 7 sums the templates for levels 5 and 6, say
        /// 100 and 120, giving expNeed 180. A target of the current level or lower, above the
        /// player's level, or above PetCfg.PetLevelMax returns false.
        /// </summary>
        private static bool _CouldUpLevel(SinglePetInfo singlePetsInfo, int required_level, out int expNeed)
        {
            expNeed = 0;
            HostPlayerInfo player = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (!singlePetsInfo.Owned || singlePetsInfo.Detail == null)
            {
                return false;
            }
            PetDetail detail = singlePetsInfo.Detail;
            if (required_level <= detail.level || required_level > player.Level 
                || required_level > PetCfg.PetLevelMax)
            {
                return false;
            }
            for (int i = detail.level; i < required_level; i++)
            {
                PetUpgradeLevelTemplate template =
                    MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(i);
                if (template != null)
                {
                    expNeed += template.exp;
                }
            }
            expNeed -= detail.exp;

            return true;
        }

        /// <summary>
        /// Adds whole stacks as param2 times count and stops once the total reaches expNeed.
        /// Example: need 180 with stacks 3 x 50 and 1 x 100 reaches 250 on the second stack, so it
        /// returns true. Only the total matters, so the bag order does not change the result.
        /// </summary>
        private static bool _IsShrimpEnough(int expNeed)
        {
            PlayerBag bag = BagManager.Instance.GetPlayerBag();
            _bagItems.Clear();
            bag.CollectBagItemsAndSort(_bagItems, stockItem =>
            {
                if (stockItem.GetItemType() == StockItemType.Props)
                {
                    PropsItemTemplate template = stockItem.GetTemplate() as PropsItemTemplate;
                    if (template != null && template.use_type == 20 /* 宠物经验鱼 */
                        && template.param1 == 1/* 经验鱼 */)
                    {
                        return true;
                    }
                }
                return false;
            }, false);
           
            bool hasExp = false;
            int totalExp = 0;
            for (int i = 0; i < _bagItems.Count; i++)
            {
                PropsItemTemplate itemTemplate = _bagItems[i].GetTemplate() as PropsItemTemplate;
                if (itemTemplate != null)
                {
                    int itemNum = _bagItems[i].GetCount();
                    totalExp += itemTemplate.param2 * itemNum;
                    if (totalExp >= expNeed)
                    {
                        hasExp = true;
                        break;
                    }
                }
            }

            _bagItems.Clear();
            return hasExp;
        }
        
        private static PetDetail _GetPetDetail(int petId)
        {
            HostPlayerInfo hostInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            HostPlayerPetsInfo hostPetsInfo = hostInfo.Pets as HostPlayerPetsInfo;
            SinglePetInfo singlePetInfo = hostPetsInfo.GetSinglePetInfo(petId);

            return singlePetInfo.Detail;
        }
    }
}
