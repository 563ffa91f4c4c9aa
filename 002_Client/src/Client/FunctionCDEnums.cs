/*
 * Function codes with explicit values from 0 to 25.
 */
namespace Client
{
    public enum FunctionCDEnums
    {
        None = 0,
        Enchant = 1,
        JoinGuild = 2,
        Stage = 3,
        RandomShop = 4,
        GamblingShopAuto = 5,
        DailyTask = 6,
        DailyCountAward = 7,
        RandomShopAuto = 8,
        APBuy = 9,
        APAutoRestore = 10,
        GamblingShop = 11,
        ArenaTimes = 12,
        ArenaTimesBuy = 13,
        SilverDartSingle = 14,
        SilverDartDay = 15,
        GoldDartSingle = 16,
        ExpeditionTimes = 17,
        RefreshExpeditionTimes = 18,
        /// <summary>
        /// 19 is skipped: RefreshExpeditionTimes is 18 and FishPool 20.
        /// </summary>
        FishPool = 20,
        LootAmend = 21,
        ActivityStageCount = 22,
        VagrantShopExistTime = 23,
        WipeOutCount = 24,
        CleanStageTimes = 25,
        /// <summary>
        /// Count takes 26, one past the last code, so it can size an array indexed by code.
        /// </summary>
        Count,
    }
}
