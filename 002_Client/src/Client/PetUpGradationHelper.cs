/*
 * Decides whether a pet can advance a gradation step and gathers what a one-key upgrade would
 * consume. A step needs its talent fish (the slots in gradeFishStates); a missing fish can be
 * covered by fish roe at a per-fish rate. It also needs the money named in the gradation
 * condition, and enough pet level for the highest required_level among the slots, made up with
 * experience fish when the pet is short. CanOneKeyUpgrade runs every check and appends the fish,
 * roe and experience fish to use to the caller's lists; AutoEatAllUpgradeFish sends those lists to
 * the server. Static scratch lists are shared between calls and cleared before and after use.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;
using Metadata;
using Client.Stock;

namespace Client
{
    [Lua.Wrappable]
    public class PetUpGradationHelper
    {
        /// <summary>
        /// Orders experience fish by experience per fish (param2), smallest first.
        /// </summary>
        private static ExperienceFishItemComparer _comparer = new ExperienceFishItemComparer();
        /// <summary>
        /// Scratch id and count lists for CanUpgrade, which throws their contents away.
        /// </summary>
        private static List<int> _itemIdList = new List<int>();
        private static List<int> _itemNumList = new List<int>();
        /// <summary>
        /// Shortfall lists filled by _IsFishesEnough and read by _IsFishRoeEnough inside
        /// CanOneKeyUpgrade.
        /// </summary>
        private static List<int> _lackItemIdList = new List<int>();
        private static List<int> _lackItemNumList = new List<int>();
        
		public static bool IsCompleteGradationUnlockStage()
		{
			PetSystemConfig config = MetadataManager.Instance.GetConfig<PetSystemConfig>();
			return GameStageUtility.IsCompleted(config.pet_upgrade_unlock_stage_id, 1);
		}
        /// <summary>
        /// Returns true only when the unlock stage is done, the pet is a follow pet, its detail
        /// exists, and either a talent fish can be eaten now or the pet can advance and the host
        /// has enough money. The fish check returns early without looking at money.
        /// </summary>
        public static bool ShowUpGradationHint(SinglePetInfo singlePetInfo)
        {
            if (!IsCompleteGradationUnlockStage())
            {
                return false;
            }
            // 是否为跟随宠物
             HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
             if (!hostPetsInfo.IsFollowPet(singlePetInfo.PetId))
             {
                 return false;
             }
            // 是否为天赋鱼可喂养或已喂养过
            
              PetDetail detail = singlePetInfo.Detail;
              if (detail == null)
              {
                  return false;
              }
              if (detail.HasGradationFishToEat())
              {
                  return true;
              }
            
            // 是否可升阶
            if (singlePetInfo.CanUpGradation)
            {
                MoneyType moneyType = MoneyType.None;
                long moneyValue = 0;
                // 资源是否足够
                bool moneyEnough = _IsMoneyEnough(detail, ref moneyType, ref moneyValue);
                if (moneyEnough)
                {
                    return true;
                }
            }
            
            return false;
        }
        /// <summary>
        /// True when a one-key upgrade is possible. Otherwise it is also true when every unfed
        /// talent fish is in the bag in full and within the pet's level, and the host can pay for
        /// the step. The item lists built along the way are cleared, so only the answer is
        /// returned.
        /// </summary>
        public static bool CanUpgrade(int petId)
        {
            bool canUpgrade = false;
            _itemIdList.Clear();
            _itemNumList.Clear();
            MoneyType moneyType = MoneyType.None;
            long moneyValue = 0;
            bool directCan = CanOneKeyUpgrade(petId, ref _itemIdList, ref _itemNumList, ref moneyType,
                ref moneyValue);
            if (directCan)
            {
                canUpgrade = true;
            }else {
							// 天赋鱼都已经吃完, 可升阶, 判断剩余资源是否足够
							PetDetail detail = _GetPetDetail(petId);
							// A missing detail counts as not ready and skips the money check.
							var isEaten = detail != null && _AllGradationFishCanEatOrEaten(detail);
							if (isEaten) {
								moneyType = MoneyType.None;
								moneyValue = 0;
                // 资源是否足够
                bool moneyEnough = _IsMoneyEnough(detail, ref moneyType, ref moneyValue);
                if (moneyEnough)
                {
                    canUpgrade = true;
								}
							}
						}
				
						_itemIdList.Clear();
						_itemNumList.Clear();
						return canUpgrade;
				}

        /// <summary>
        /// canUpgrade starts true and any failing check sets it false. The checks still run after a
        /// failure, because each one appends what it found to itemIdList and itemNumList, which are
        /// not cleared here. The ref money values come from the current gradation condition.
        /// </summary>
        public static bool CanOneKeyUpgrade(int petId, ref List<int> itemIdList, ref List<int> itemNumList, ref MoneyType moneyType, ref long moneyValue)
        {
            bool canUpgrade = true; // 是否可升阶
            
            // 是否存在天赋鱼
            bool isEaten = _IsFishesAllEaten(petId);
            if (isEaten)
            {
                canUpgrade = false;
            }
            
            // 天赋鱼是否足够
            _lackItemIdList.Clear();
            _lackItemNumList.Clear();
            // Talent fish in the bag, capped at each slot's need, go into the caller's lists.
            // Shortfalls go into the scratch lists.
            bool fishesEnough = _IsFishesEnough(petId, ref itemIdList, ref itemNumList, ref _lackItemIdList,
                ref _lackItemNumList);
            if (!fishesEnough)
            {
                // 鱼子是否足够
                bool fishRoeEnough = _IsFishRoeEnough(ref itemIdList, ref itemNumList, _lackItemIdList, _lackItemNumList);
                if (!fishRoeEnough)
                {
                    canUpgrade = false;
                }
            }

            // 资源是否足够
            bool moneyEnough = _IsMoneyEnough(petId, ref moneyType, ref moneyValue);
            if (!moneyEnough)
            {
                canUpgrade = false;
            }
            
            // 养成经验是否足够
            int expNeed;
            bool isLevelEnough;
            // A true return means the pet's level already meets the highest slot requirement.
            // Otherwise expNeed is the experience still missing, and isLevelEnough is false when
            // the host player's own level is below that requirement.
            bool canAddExp = _IsLevelEnough(petId, out isLevelEnough, out expNeed);
            if (!isLevelEnough)
            {
                canUpgrade = false;
            }
            if (!canAddExp)
            {
                // Adds the experience fish needed to cover expNeed to the caller's lists.
                bool expEnough = _IsShrimpEnough(expNeed, ref itemIdList, ref itemNumList);
                if (!expEnough)
                {
                    canUpgrade = false;
                }
            }

            _lackItemIdList.Clear();
            _lackItemNumList.Clear();
            return canUpgrade;
        }

        /// <summary>
        /// Sends the lists as given, normally the ones filled by CanOneKeyUpgrade. Nothing is
        /// checked here.
        /// </summary>
        public static void AutoEatAllUpgradeFish(int petId, List<int> itemIdList, List<int> itemNumList)
        {
            PetOneKeyUpgrade sendData = PetOneKeyUpgrade.create();
            sendData.petId = petId;
            sendData.fishIds = itemIdList;
            sendData.fishNums = itemNumList;
            Game.Instance.NetSend.Send_PetOneKeyUpgrade(sendData);
        }

        /// <summary>
        /// Counts slots that are fed or have an item id of 0 and returns true only when that count
        /// is 4.
        /// </summary>
        private static bool _IsFishesAllEaten(int petId)
        {
            PetDetail detail = _GetPetDetail(petId);
            if (detail != null)
            {
                int feededNumber = 0;
                _TryFindPetFeedFish(detail, (fishItemId) =>
                {
                    ++feededNumber;
                }, null, null);
                if (feededNumber == 4)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// 构建天赋鱼升阶时需要吃的鱼
        /// </summary>
        /// <param name="petId"></param>
        /// <param name="hasFishIds"></param>
        /// <param name="hasFishNums"></param>
        /// <param name="lackFishIds"></param>
        /// <param name="lackFishNums"></param>
        /// <returns></returns>
        private static bool _IsFishesEnough(int petId, ref List<int> hasFishIds, ref List<int> hasFishNums,
            ref List<int> lackFishIds, ref List<int> lackFishNums)
        {
            // Returns false when the detail is missing or the pet is already at maximum gradation.
            // Otherwise it is true unless a slot is short. Example: a slot needing 5 with 3 in the
            // bag adds (id, 3) to the has lists and (id, 2) to the lack lists, and the result
            // becomes false.
            bool enough = false;
            PetDetail detail = _GetPetDetail(petId);
            if (detail != null)
            {
                enough = true;
                // Results are gathered in local lists and appended to the ref lists only when a
                // detail exists.
                List<int> _hasFishIds = new List<int>();
                List<int> _hasFishNums = new List<int>();
                List<int> _lackFishIds = new List<int>();
                List<int> _lackFishNums = new List<int>();
                //全部喂完
                if (detail.IsGradationMax)
                {
                    enough = false;
                    return enough;
                }
                _TryFindPetFeedFish(detail, (fishItemId) =>
                {
                }, (fishItemId, feedCount) =>
                {
                    // 有多少算多少
                    _hasFishIds.Add(fishItemId);
                    _hasFishNums.Add(feedCount);
                }, (fishItemId, lackCount) =>
                {
                    _lackFishIds.Add(fishItemId);
                    _lackFishNums.Add(lackCount);
                    if (lackCount > 0)
                    {
                        enough = false;
                    }
                });
                hasFishIds.AddRange(_hasFishIds);
                hasFishNums.AddRange(_hasFishNums);
                lackFishIds.AddRange(_lackFishIds);
                lackFishNums.AddRange(_lackFishNums);
            }

            return enough;
        }

        /// <summary>
        /// Adds up the roe needed for every lacking fish as its template's param2 times the lacking
        /// count. Example: lacking 2 of a fish with param2 10 and 1 of one with param2 30 needs 50
        /// roe. Mismatched list lengths are logged and treated as enough, and an empty shortfall is
        /// enough.
        /// </summary>
        private static bool _IsFishRoeEnough(ref List<int> FishRoeIds, ref List<int> FishRoeNums, List<int> lackFishIds,  List<int> lackFishNums)
        {
            if (lackFishIds.Count != lackFishNums.Count)
            {
                Console.Error.WriteLine("_IsFishRoeEnough Error: lackFishIds.Count != lackFishNums.Count");
                return true;
            }
            if (lackFishIds.Count == 0) return true;

            int fishRoeItemId = PetCfg.PetFishRoeId;
            int lackNum = 0;
            for (int i = 0; i < lackFishIds.Count; i++)
            {
                int itemId = lackFishIds[i];
                int needNum = lackFishNums[i];
                // 用鱼子替代鱼
                PropsItemTemplate fishtemplate = ItemBaseTemplate.GetTemplate(itemId) as PropsItemTemplate;
                // Ids without a PropsItemTemplate are skipped without adding any roe.
                if (fishtemplate != null)
                {
                    if (fishtemplate.param1 != 3)
                    {
                        Console.Error.WriteLine("天赋鱼升阶 没找到对应的天赋鱼" + itemId);
                        continue;
                    }
                    lackNum += fishtemplate.param2 * needNum;
                }
            }
            
            bool enough = false;
            PlayerBag bag = BagManager.Instance.GetPlayerBag();
            StockItem roeItem = bag.GetItem(fishRoeItemId);
            // Roe is added to the caller's lists only when the bag holds the full amount.
            if (roeItem != null && roeItem.GetCount() >= lackNum)
            {
                // 加到剩余经验鱼列表中
                _AddRoeNum(ref FishRoeIds, ref FishRoeNums, lackNum);
                enough = true;
            }
							
            return enough;
        }
				
				/// <summary>
				/// Adds roeNum to an existing roe entry, or appends a new one. Example: ids [a,
				/// roe] and counts [3, 10] plus 5 become counts [3, 15]. Mismatched list lengths
				/// leave both lists unchanged.
				/// </summary>
				private static void _AddRoeNum(ref List<int> FishRoeIds, ref List<int> FishRoeNums, int roeNum) {
					if (FishRoeIds.Count != FishRoeNums.Count) {
						return;
					}
					int fishRoeItemId = PetCfg.PetFishRoeId;
					if (FishRoeIds.Contains(fishRoeItemId)) {
						int index = FishRoeIds.IndexOf(fishRoeItemId);
						FishRoeNums[index] += roeNum;
					}else {
						FishRoeIds.Add(fishRoeItemId);
						FishRoeNums.Add(roeNum);
					}
				}

        /// <summary>
        /// Looks the detail up by pet id; the overload below takes the detail directly. Both return
        /// false when there is no gradation condition, and both set the ref values to the required
        /// money whether or not the host has enough.
        /// </summary>
        private static bool _IsMoneyEnough(int petId, ref MoneyType moneyType, ref long moneyValue)
        {
            PetDetail detail = _GetPetDetail(petId);
            if (detail != null)
            {
                bool find = _TryFindUpGradationMoney(detail, ref moneyType, ref moneyValue);
                if (find)
                {
                    HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                    long hasMoneyValue = hostPlayerInfo.GetMoneyValue(moneyType);
                    if (hasMoneyValue >= moneyValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool _IsMoneyEnough(PetDetail detail, ref MoneyType moneyType, ref long moneyValue)
        {
            bool find = _TryFindUpGradationMoney(detail, ref moneyType, ref moneyValue);
            if (find)
            {
                HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                long hasMoneyValue = hostPlayerInfo.GetMoneyValue(moneyType);
                if (hasMoneyValue >= moneyValue)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The limit is the highest required_level among all slot templates, fed or not. The needed
        /// experience is the sum of the level templates from the pet's level up to limit-1, minus
        /// its current experience. Example: level 10, limit 12, templates give 100 and 150, and
        /// current exp is 30, so expNeed is 220. A pet that is not owned or has no detail returns
        /// false with expNeed 0.
        /// </summary>
        private static bool _IsLevelEnough(int petId, out bool isPlayerLevelEnough, out int expNeed)
        {
            expNeed = 0;
            isPlayerLevelEnough = true;
            HostPlayerInfo player = PlayerInfoManager.Instance.GetHostPlayerInfo();
            HostPlayerPetsInfo playerPetInfo = player.Pets as HostPlayerPetsInfo;
            SinglePetInfo singlePetsInfo = playerPetInfo.GetSinglePetInfo(petId);
            int gradationFishLevelLimit = 0;
            if (singlePetsInfo.Owned && singlePetsInfo.Detail != null)
            {
                PetDetail detail = singlePetsInfo.Detail;
                for (int i = 0; i < detail.gradeFishStates.Count; i++)
                {
                    ItemBaseTemplate template = detail.gradeFishStates[i].GetTemplate();
                    if (template != null && gradationFishLevelLimit < template.required_level)
                    {
                        gradationFishLevelLimit = template.required_level;
                    }
                }
                if (detail.level >= gradationFishLevelLimit) return true;
                if (player.Level < gradationFishLevelLimit)
                {
                    isPlayerLevelEnough = false;
                }
                // Level templates are looked up by the level being left. A missing template adds
                // nothing.
                for (int i = detail.level; i < gradationFishLevelLimit; i++)
                {
                    PetUpgradeLevelTemplate template =
                        MetadataManager.Instance.GetTemplate<PetUpgradeLevelTemplate>(i);
                    if (template != null)
                    {
                        expNeed += template.exp;
                    }
                }
                expNeed -= detail.exp;
            }
            return false;
        }

        /// <summary>
        /// Takes experience fish one at a time, smallest first, until the total reaches expNeed. It
        /// appends each stack's id and the number taken, including stacks left after the goal is
        /// met. Example: need 250, two fish worth 100 and one worth 200: the first stack adds (id,
        /// 2) for 200, the next adds (id, 1) for 400, and the result is true.
        /// </summary>
        private static bool _IsShrimpEnough(int expNeed, ref List<int> shrimpIds, ref List<int> expFishNums)
        {
            PlayerBag bag = BagManager.Instance.GetPlayerBag();
            List<StockItem> bagItems = new List<StockItem>();
            bag.CollectBagItemsAndSort(bagItems, stockItem =>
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
            // Re-sorts with _comparer, so the order used here is by experience per fish.
            bagItems.Sort(_comparer);

            int totalExp = 0;
            bool hasExp = false;
            for (int i = 0; i < bagItems.Count; i++)
            {
                PropsItemTemplate itemTemplate = bagItems[i].GetTemplate() as PropsItemTemplate;
                if (itemTemplate != null)
                {
                    int fishCount = 0;
                    int itemNum = bagItems[i].GetCount();
                    for (int j = 0; j < itemNum; j++)
                    {
                        fishCount++;
                        totalExp += itemTemplate.param2;
                        if (totalExp >= expNeed)
                        {
                            hasExp = true;
                            break;
                        }
                    }
                    shrimpIds.Add(bagItems[i].GetTemplateID());
                    expFishNums.Add(fishCount);
                    if (hasExp)
                        break;
                }
            }
            return hasExp;
        }

        /// <summary>
        /// An unfed slot fails when the bag holds fewer than its FeedCount or when the pet is below
        /// the item's level requirement.
        /// </summary>
        private static bool _AllGradationFishCanEatOrEaten(PetDetail detail)
        {
					var gradeFishStates = detail.gradeFishStates;
					for (int i = 0; i < gradeFishStates.Count; i++) {
						var state = gradeFishStates[i];
						if (state.Feeded == false) {
							if (state.ItemNum < state.FeedCount) {
								return false;
							}
							// A slot without a StockItem passes the level check; only the bag
							// count is tested for it.
							StockItem stockItem = state.StockItem;
							if (stockItem != null && detail.level < stockItem.GetTemplate().required_level)
							{
								return false;
							}
						}
					}
					return true;
				}

        /// <summary>
        /// True when any unfed slot has at least one item in the bag and the pet meets that item's
        /// required_level.
        /// </summary>
        private static bool _HasGradationFishToEat(PetDetail detail)
        {
            var gradeFishStates = detail.gradeFishStates;
            for (int i = 0; i < gradeFishStates.Count; i++)
            {
                var state = gradeFishStates[i];
                if (state.ItemNum > 0 && state.Feeded == false)
                {
                    StockItem stockItem = state.StockItem;
                    if (stockItem != null)
                    {
                        if (detail.level >= stockItem.GetTemplate().required_level)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For each slot, a slot that is fed or has item id 0 goes to feeded. Otherwise hasFish
        /// gets min(need, bag count) and hasntFish gets the shortfall, each only when it is above
        /// 0. Example: need 4 with 1 in the bag gives hasFish(id, 1) and hasntFish(id, 3). Any
        /// callback may be null.
        /// </summary>
        private static void _TryFindPetFeedFish(PetDetail detail, Action<int> feeded, Action<int, int> hasFish, Action<int, int> hasntFish)
        {
            if (detail != null)
            {
                List<GradeFishState> gradeFishStates = detail.gradeFishStates;
                for (int i = 0; i < gradeFishStates.Count; i++)
                {
                    if (gradeFishStates[i].Feeded || gradeFishStates[i].ItemId == 0)
                    {
                        if (feeded != null)
                        {
                            feeded(gradeFishStates[i].ItemId);
                        }
                        continue;
                    }
                    int fishItemId = gradeFishStates[i].ItemId;
                    int bagItemCount = gradeFishStates[i].ItemNum;
                    int requireFeedCount = gradeFishStates[i].FeedCount;
                    if (hasFish != null)
                    {
                        int hasCount = Math.Min(requireFeedCount, bagItemCount);
                        if (hasCount > 0)
                        {
                            hasFish(fishItemId, hasCount);
                        }
                    }
                    if (hasntFish != null)
                    {
                        int hasntCount = Math.Max(requireFeedCount - bagItemCount, 0);
                        if (hasntCount > 0)
                        {
                            hasntFish(fishItemId, hasntCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies money type and amount from the pet's current gradation condition. The ref values
        /// stay as they were when there is none.
        /// </summary>
        private static bool _TryFindUpGradationMoney(PetDetail detail, ref MoneyType moneyType, ref long moneyValue)
        {
            if (detail != null)
            {
                PetUpgradeGradationTemplate.GradationUpFishGroup singleGradationCondition =
                    detail.GetUpgradeGradationCondition();
                if (singleGradationCondition != null)
                {
                    moneyType = (MoneyType)singleGradationCondition.require_money_type;
                    moneyValue = singleGradationCondition.require_money_value;
                    return true;
                }
            }

            return false;
        }

        private static PetDetail _GetPetDetail(int petId)
        {
            HostPlayerInfo hostInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            HostPlayerPetsInfo hostPetsInfo = hostInfo.Pets as HostPlayerPetsInfo;
            SinglePetInfo singlePetInfo = hostPetsInfo.GetSinglePetInfo(petId);

            // The detail may be null; every caller in this class checks it.
            return singlePetInfo.Detail;
        }
    }

    /// <summary>
    /// Sorts ascending by param2, the experience per fish. If either item is null, the pair
    /// compares as equal.
    /// </summary>
    public class ExperienceFishItemComparer: IComparer<StockItem>
    {
        public int Compare(StockItem lhs, StockItem rhs)
        {
            int result = 0;
            if (lhs == null || rhs == null)
            {
                return result;
            }
            // 加获得经验个数排序
            PropsItemTemplate lhsTemplate = lhs.GetTemplate() as PropsItemTemplate;
            PropsItemTemplate rhsTemplate = rhs.GetTemplate() as PropsItemTemplate;
            result = lhsTemplate.param2.CompareTo(rhsTemplate.param2);
            if (result != 0)
            {
                return result;
            }
            
            return result;
        }
    }
}
