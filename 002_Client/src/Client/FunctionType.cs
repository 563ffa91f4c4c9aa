namespace Client
{
    /// <summary>
    /// The value encodes a group and an entry: value / 100 is the group, value % 100 is the entry.
    /// For example, BagMaxBagCapacity 902 is group 9, entry 2, and StageMaxBagCapacity 1002 is
    /// group 10, entry 2.
    /// </summary>
    public enum FunctionType
    {
        /// <summary>
        /// No member is 0, so default(FunctionType) matches no name.
        /// </summary>
        ApRestore = 1,
        ApTotalMax = 2,

        StageRaremonsterSuccessNum = 101,
        StageRaremonsterCreateStage = 102,
        StageActivityStageNum = 103,
        ArenaChallengeMaxSecond = 201,
        ArenaAllRanksNum = 202,
        ArenaChallengeTimes = 203,
        ArenaRefreshTime = 204,
        DratsFreeCount = 301,
        BornHaveRoleNum = 401,//初始角色ID
        PetPieceId = 501,
        ExpeditionMaxStage = 601,//剿匪 最大的关卡层数
        ExpeditionAidHp = 602,//剿匪援助恢复时间
        ExpeditionRefreshNum = 603,//剿匪刷新次数
        ExpeditionFcMin = 604,// 剿匪 FC下限
        ExpeditionFcMax = 605,// 剿匪 FC上限
        ExpeditionFcInterval = 606,// 剿匪敌人难度粒度
        LootCommoneStage = 701,//掠夺 打过普通 可开启
        LootDifficulyStage = 702,//掠夺 打过高要求 可开启
        LootSwipeCommoneStage = 703,//掠夺 打过普通可扫荡
        LootSwipeDifficulyStage = 704,//掠夺 打过高要求可扫荡
        FriendMaxNum = 801,
        BagInitBagCapacity = 901,//背包初始容量
        BagMaxBagCapacity = 902,//背包最大容量
        BagEnlargeBagCapacity = 903,  //背包扩展一次扩展的容量
        BagEnlargeMoney = 904,    //背包扩展基础钻石消费
        BagExtraCapacity = 905,    //背包溢出容量上限
        StageInitBagCapacity = 1001, //关卡内背包初始容量
        StageMaxBagCapacity = 1002, //关卡内背包最大容量
        StageEnlargeBagBapacity = 1003, //关卡内背包已扩展次数
        StageEnlargeMoney = 1004, //关卡内背包扩展基础钻石消费
        EnchantMaxPoint = 1101,//每周附魔次数
        SkillBookRoleNum = 1201, //技能书学习角色数量
        InheritItemMaxLevel = 1301, //传承馈赠材料等级上限
        InheritFuseExpPercent = 1302,// 传承融炼经验比例
        InheritEnchantLoss = 1303, // 传承附魔至尊损失
        InheritEnchantAwardNum = 1304, // 传承附魔返还数量
        ContinuousLgginDayNum = 1401, // 连续登陆 可以使用物品的时间
        MapworkHaveHelper = 2001, // 地图羁绊
        /// <summary>
        /// Values 2501 to 2504 stay defined even though their comments mark them as cancelled.
        /// </summary>
        CarnivalTaskActivityId = 2501, // 取消了精英嘉年华
        CarnivalTaskAwardItemId = 2502, // 取消了精英嘉年华
        CarnivalTaskAwardItemNum = 2503, // 取消了精英嘉年华
        CarnivalTaskPointNum = 2504, // 取消了精英嘉年华
        TaskIdToUnlock = 2701, // 解锁成长基金
        WorldBossKilledAward = 3301, //世界BOSS 首次击杀奖励
    }
}
