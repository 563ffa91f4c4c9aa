/*
 * Decides whether the star upgrade hint shows for a pet. It checks, in order, that the star unlock
 * stage is completed, the pet is a follow pet, its detail exists, it can evolve, and the host
 * player has at least the money named in the pet's current star condition. The pet system config
 * is loaded once on first use and kept for later calls.
 */
using Client.Stock;
using Metadata;

namespace Client
{
    [Lua.Wrappable]

    public class PetUpStarHelper
    {
	    private static PetSystemConfig _systemConfig;
				/// <summary>
				/// Loads the config on first access and reuses it. Another load is tried only while
				/// the value is still null.
				/// </summary>
				private static PetSystemConfig _SystemConfig {
					get {
						if (_systemConfig == null) {
						_systemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>();
						}
						return _systemConfig;
					}
				}
        
        public static bool IsCompleteStarUnlockStage()
        {
            return GameStageUtility.IsCompleted(_SystemConfig.pet_upstar_unlock_stage_id, 1);
        }
        
		public static bool ShowUpStarHint(SinglePetInfo singlePetInfo)
        {
			if (!IsCompleteStarUnlockStage())
            {
                return false;
            }
            // 是否为跟随宠物
             HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
             if (!hostPetsInfo.IsFollowPet(singlePetInfo.PetId))
             {
                 return false;
             }
            PetDetail detail = singlePetInfo.Detail;
            if (detail == null)
            {
                return false;
            }
            
            // 是否可升阶
            if (singlePetInfo.CanUpEvolve)
            {
                MoneyType moneyType = MoneyType.None;
                long moneyValue = 0;
                // 资源是否足够
                bool canUpgrade = _TryFindUpGradationMoney(detail, ref moneyType, ref moneyValue);
                if (canUpgrade)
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
		
		/// <summary>
		/// Copies money type and amount from the current star condition. The ref values stay as
		/// they were when the detail or condition is missing.
		/// </summary>
		private static bool _TryFindUpGradationMoney(PetDetail detail, ref MoneyType moneyType, ref long moneyValue)
        {
            if (detail != null)
            {
                PetUpgradeStarTemplate.PetUpgradeStar singleStarCondition =
                    detail.GetUpgradeStarCondition();
                if (singleStarCondition != null)
                {
                    moneyType = (MoneyType)singleStarCondition.require_money_type;
                    moneyValue = singleStarCondition.require_money_value;
                    return true;
                }
            }

            return false;
        }
        
    }
}
