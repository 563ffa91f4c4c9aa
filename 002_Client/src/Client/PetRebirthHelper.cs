/*
 * Works out what a pet gives back on rebirth. That covers money spent on star and gradation
 * upgrades, shrimp items worth the experience it has gained, fish roe from gradation fish, and pet
 * pieces spent on stars. Each amount is scaled by a per-quality Derate entry from PetRebirthConfig
 * and truncated. Totals are built by merging entries that share a money type or item id, and every
 * lookup goes through the host player's pet info by pet id. IsJustBirth reports whether the pet is
 * still in its starting state.
 */
using System.Collections.Generic;
using Metadata;
using Client.Stock;

namespace Client
{
    public class PetRebirthHelper
    {
        /// <summary>
        /// A pet counts as just born only when star, level and gradation equal the PetCfg minimums,
        /// exp is 0, and no grade fish has been fed. A pet without detail data returns false.
        /// </summary>
        public static bool IsJustBirth(int petId)
        {
            var detail = _getPetDetail(petId);
            if (detail == null)
            {
                return false;
            }
            bool isJustBirth = true;
            isJustBirth = isJustBirth && detail.star == PetCfg.PetStarMin;
            isJustBirth = isJustBirth && detail.level == PetCfg.PetLevelMin;
            isJustBirth = isJustBirth && detail.gradation == PetCfg.PetGradationMin;
            isJustBirth = isJustBirth && detail.exp == 0;

            List<GradeFishState> fishStates = detail.gradeFishStates;
            for (int i = 0; i < fishStates.Count; ++i)
            {
                if (fishStates[i].Feeded)
                {
                    isJustBirth = false;
                }
            }
            return isJustBirth;
        }
        public static List<Money> GetMoney(int petId)
        {
            return _getMoney(petId);
        }

        /// <summary>
        /// The result lists pieces first, then roe, then shrimps, because each Insert at index 0
        /// pushes earlier entries back. Roe or pieces that derate to zero are left out.
        /// </summary>
        public static List<ItemIdNum> GetItem(int petId)
        {
            var itemIdNums = _getShrimps(petId);
            ItemIdNum roe = _getRoe(petId);
            ItemIdNum pieces = _getPetPiece(petId);
            if (roe != null)
            {
                itemIdNums.Insert(0, roe);
            }
            if (pieces != null)
            {
                itemIdNums.Insert(0, pieces);
            }
            return itemIdNums;
        }

        #region 鱼

        /// <summary>
        /// Gradation money is merged into the star money list, then every entry is scaled by
        /// money_derating and truncated. For example, 1000 of one type at a derating of 0.5 becomes
        /// 500. The derate is looked up again for each entry.
        /// </summary>
        private static List<Money> _getMoney(int petId)
        {
            List<Money> gradMoney = _getMoneyGradation(petId);
            List<Money> levelMoney = _getMoneyStar(petId);
            for (int i = 0; i < gradMoney.Count; ++i)
            {
                _AddMoney(ref levelMoney, gradMoney[i].moneyType, gradMoney[i].moneyValue);
            }
            for (int i = 0; i < levelMoney.Count; ++i)
            {
                float derated = levelMoney[i].moneyValue * _getRebirthDerate(petId).money_derating;
                levelMoney[i].moneyValue = (long)(derated);
            }
            return levelMoney;
        }

        private static List<Money> _getMoneyGradation(int petid)
        {
            List<Money> moneyTotal = new List<Money>();
            PetUpgradeGradationTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeGradationTemplate>(petid);
            PetDetail detail = _getPetDetail(petid);
            // Costs for gradation entries 0 through the current gradation, inclusive, are summed,
            // and zero-cost entries are skipped. The template is looked up by pet id.
            for (int i = 0; i <= detail.gradation; i++)
            {
                MoneyType moneytype = (MoneyType)template.gradation[i].require_money_type;
                long moneyvalue = template.gradation[i].require_money_value;
                if (moneyvalue > 0)
                {
                    _AddMoney(ref moneyTotal, moneytype, moneyvalue);
                }
            }
            return moneyTotal;
        }

        private static List<Money> _getMoneyStar(int petid)
        {
            List<Money> moneyTotal = new List<Money>();
            PetUpgradeStarTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeStarTemplate>(petid);
            PetDetail detail = _getPetDetail(petid);
            // Star costs from entry 0 through the current star are summed, capped at the
            // template's star count.
            for (int i = 0; i <= detail.star && i < template.star.Count; i++)
            {
                MoneyType moneytype = (MoneyType)template.star[i].require_money_type;
                long moneyvalue = template.star[i].require_money_value;
                if (moneyvalue > 0)
                {
                    _AddMoney(ref moneyTotal, moneytype, moneyvalue);
                }
            }
            return moneyTotal;
        }

        #endregion

        #region 虾

        /// <summary>
        /// Experience is scaled by exp_derating and truncated before it is split into shrimps.
        /// </summary>
        private static List<ItemIdNum> _getShrimps(int petId)
        {
            int expTotal = _getExpTotal(petId);
            float derated = expTotal * _getRebirthDerate(petId).exp_derating;
            expTotal = (int)(derated);
            return _getShrimpIdNums(expTotal);
        }

        /// <summary>
        /// Total experience is the current exp plus the full cost of every level from 1 to level
        /// minus 1. For example, level 3 with 40 exp and level costs of 100 and 200 gives 340.
        /// </summary>
        private static int _getExpTotal(int petId)
        {
            PetDetail detail = _getPetDetail(petId);
            int lvl = detail.level;
            int exp = detail.exp;
            for (int i = 1; i < lvl; ++i)
            {
                PetUpgradeLevelTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(i);
                exp += template.exp;
            }
            return exp;
        }

        /// <summary>
        /// Splits experience greedily, largest shrimp first. Each shrimp takes as many whole units
        /// as fit and passes the remainder on, and any remainder smaller than the last shrimp is
        /// dropped. For example, 340 with shrimps worth 100 and 30 gives 3 and 1, with 10 left
        /// over.
        /// </summary>
        private static List<ItemIdNum> _getShrimpIdNums(int exp)
        {
            List<ItemIdNum> shrimpIdNums = new List<ItemIdNum>();
            List<int> shrimpIds = _getShrimpIds();
            for (int i = 0; i < shrimpIds.Count; i++)
            {
                PropsItemTemplate shrimp = ItemBaseTemplate.GetTemplate(shrimpIds[i]) as PropsItemTemplate;
                int shrimpCount = exp / shrimp.param2;
                exp = exp % shrimp.param2;
                if (shrimpCount > 0)
                {
                    ItemIdNum itemIdNum = new ItemIdNum(shrimp.id, shrimpCount);
                    shrimpIdNums.Add(itemIdNum);
                }
            }
            return shrimpIdNums;
        }

        /// <summary>
        /// 按从大到小的顺序排序虾的种类
        /// </summary>
        private static List<int> _getShrimpIds()
        {
            // The records are copied into a new list, so removing entries while sorting leaves
            // PetFishesManager's list untouched.
            List<int> shrimpInRecords = PetFishesManager.Instance.Shrimps;
            List<int> tmpShrimpIds = new List<int>(shrimpInRecords.Count);
            for (int i = 0; i < shrimpInRecords.Count; ++i)
            {
                tmpShrimpIds.Add(shrimpInRecords[i]);
            }

            int length = tmpShrimpIds.Count;
            List<int> sortedShrimpIds = new List<int>(length);
            // This is a selection sort by param2. Each pass finds the remaining shrimp with the
            // highest experience value and moves it to the output, so the outer loop runs once per
            // shrimp. The strict comparison keeps the first of any equal values.
            for (int i = 0; i < length; i++)
            {
                int max_shrimpId = 0;
                int max_exp = 0;
                for (int j = 0; j < tmpShrimpIds.Count; j++)
                {
                    PropsItemTemplate shrimp = ItemBaseTemplate.GetTemplate(tmpShrimpIds[j]) as PropsItemTemplate;
                    if (shrimp.param2 > max_exp)
                    {
                        max_shrimpId = shrimp.id;
                        max_exp = _getShrimpExp(shrimp);
                    }
                }
                tmpShrimpIds.Remove(max_shrimpId);
                sortedShrimpIds.Add(max_shrimpId);
            }
            return sortedShrimpIds;
        }

        private static int _getShrimpExp(PropsItemTemplate shrimp)
        {
            return shrimp.param2;
        }

        #endregion

        #region 鱼卵

        private static ItemIdNum _getRoe(int petId)
        {
            List<ItemIdNum> fishes = _getFishTotal(petId);
            ItemIdNum roe = _getFishRoe(fishes);
            // The roe total is scaled by fishroe_derating. A truncated result of 0 or less returns
            // null, so GetItem leaves roe out.
            float derated = roe.num * _getRebirthDerate(petId).fishroe_derating;
            int roeNum = (int)derated;
            if (roeNum > 0)
            {
                roe.num = roeNum;
                return roe;
            }
            return null;
        }

        private static List<ItemIdNum> _getFishTotal(int petId)
        {
            List<ItemIdNum> gradfishes = new List<ItemIdNum>();
            PetDetail detail = _getPetDetail(petId);
            // The gradation fish groups come from the gradation template with id 1 for every pet.
            PetUpgradeGradationTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeGradationTemplate>(1);
            List<PetUpgradeGradationTemplate.GradationUpFishGroup> fishgroup = template.gradation;
            // Fish for gradations 0 through the current one are summed, capped at the number of
            // groups. Fed grade fish with a positive item id are then added with their feed
            // counts.
            for (int i = 0, c = detail.gradation; i <= c && i < fishgroup.Count; i++)
            {
                PetUpgradeGradationTemplate.GradationUpFishGroup fishes = fishgroup[i];
                _AddItemIdNum(ref gradfishes, fishes.fish1, fishes.fish1_count);
                _AddItemIdNum(ref gradfishes, fishes.fish2, fishes.fish2_count);
                _AddItemIdNum(ref gradfishes, fishes.fish3, fishes.fish3_count);
                _AddItemIdNum(ref gradfishes, fishes.fish4, fishes.fish4_count);
            }
            List<GradeFishState> gradefishes = detail.gradeFishStates;
            for (int i = 0; i < gradefishes.Count; ++i)
            {
                if (gradefishes[i].Feeded)
                {
                    if (gradefishes[i].ItemId > 0)
                    {
                        _AddItemIdNum(ref gradfishes, gradefishes[i].ItemId, gradefishes[i].FeedCount);
                    }
                }
            }
            return gradfishes;
        }

        private static ItemIdNum _getFishRoe(List<ItemIdNum> fishIdNums)
        {
            int roeId = PetCfg.PetFishRoeId;
            int roeNum = 0;
            for (int i = 0; i < fishIdNums.Count; i++)
            {
                // Only items whose template has param1 equal to 3 add roe, each adding param2 roe
                // per fish. For example, 4 such fish with param2 of 5 give 20.
                if (fishIdNums[i].id > 0)
                {
                    PropsItemTemplate gradfish = ItemBaseTemplate.GetTemplate(fishIdNums[i].id) as PropsItemTemplate;
                    if (gradfish != null && gradfish.param1 == 3)
                    {
                        roeNum += _getRoeNum(gradfish) * fishIdNums[i].num;
                    }
                }
            }
            return new ItemIdNum(roeId, roeNum);
        }

        private static int _getRoeNum(PropsItemTemplate gradationFish)
        {
            return gradationFish.param2;
        }

        #endregion

        #region 宠物碎片
        private static ItemIdNum _getPetPiece(int petId)
        {
            int petPieceId = PetPiecesManager.Instance.GetPetPieceItemId(petId);
            int pieceNum = _getPetPieceNum(petId);
            // The piece count is scaled by pieces_derating and truncated; 0 or less returns null.
            float derated = pieceNum * _getRebirthDerate(petId).pieces_derating;
            pieceNum = (int)(derated);
            if (pieceNum > 0)
            {
                return new ItemIdNum(petPieceId, pieceNum);
            }
            return null;
        }

        private static int _getPetPieceNum(int petId)
        {
            int pieceCount = 0;
            PetDetail detail = _getPetDetail(petId);
            int curStar = detail.star;
            PetUpgradeStarTemplate template = MetadataManager.Instance.GetTemplate<PetUpgradeStarTemplate>(petId);
            List<PetUpgradeStarTemplate.PetUpgradeStar> stars = template.star;
            // Piece costs are summed from index 1 through the current star, capped at the star
            // list length. So star 2 sums entries 1 and 2.
            for (int i = 1; i <= curStar && i < stars.Count; i++)
            {
                pieceCount += stars[i].pieces_num;
            }
            return pieceCount;
        }

        #endregion

        /// <summary>
        /// Adds the value to every entry of the same money type already in the list, changing that
        /// Money in place. A new entry is appended only when no entry of that type exists.
        /// </summary>
        private static void _AddMoney(ref List<Money> moneyList, MoneyType moneyType, long moneyValue)
        {
            bool hasType = false;
            for (int i = 0; i < moneyList.Count; ++i)
            {
                if (moneyList[i].moneyType == moneyType)
                {
                    moneyList[i].moneyValue += moneyValue;
                    hasType = true;
                }
            }
            if (!hasType)
            {
                Money money = new Money(moneyType, moneyValue);
                moneyList.Add(money);
            }
        }

        /// <summary>
        /// Merges counts the same way for items: entries with a matching id grow in place, and an
        /// unknown id is appended.
        /// </summary>
        private static void _AddItemIdNum(ref List<ItemIdNum> itemIdNumList, int itemId, int itemNum)
        {
            bool hasId = false;
            for (int i = 0; i < itemIdNumList.Count; ++i)
            {
                if (itemIdNumList[i].id == itemId)
                {
                    itemIdNumList[i].num += itemNum;
                    hasId = true;
                }
            }
            if (!hasId)
            {
                ItemIdNum itemIdNum = new ItemIdNum(itemId, itemNum);
                itemIdNumList.Add(itemIdNum);
            }
        }

        private static Derate _getRebirthDerate(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            int petQuality = singlePetInfo.quality;
            var petRebirthConfig = MetadataManager.Instance.GetConfig<PetRebirthConfig>(false);
            // Quality is 1-based, so quality 1 reads entry 0. An out-of-range quality logs an
            // error and yields null.
            if (petRebirthConfig.quality.Count > petQuality - 1 && petQuality > 0)
            {
                return petRebirthConfig.quality[petQuality - 1];
            }
            Console.Error.WriteLine("没有找到幻宠洗点品质系数配置 -- petId:[{0}] petQuality:[{1}]", petId.ToString(), petQuality.ToString());
            return null;
        }

        private static PetDetail _getPetDetail(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            if (singlePetInfo == null)
            {
                Console.Error.WriteLine("_getShrimpIds singlePetInfo == null" + " --petId:[{0}]", petId.ToString());
                return null;
            }

            return singlePetInfo.Detail;
        }

        private static SinglePetInfo _getSinglePetInfo(int petId)
        {
            HostPlayerPetsInfo petsInfo = PlayerInfoManager.Instance.GetHostPlayerInfo().Pets as HostPlayerPetsInfo;
            return petsInfo.GetSinglePetInfo(petId);
        }

    }
}
