namespace Client.Stock
{
    /// <summary>
    /// Values are stored as ints; 22 and 23 are unused.
    /// </summary>
    public enum MoneyType : int
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 金币
        /// </summary>
        Gold = 1,

        /// <summary>
        /// 石
        /// </summary>
        Diamond = 2,

        /// <summary>
        /// 勋章
        /// </summary>
        ArenaBadge = 3,

        /// <summary>
        /// 免费石
        /// </summary>
        FreeDiamond = 4,

        /// <summary>
        /// 公会荣誉
        /// </summary>
        GuildHonor = 5,

        /// <summary>
        /// 围捕经验
        /// </summary>
        Arsenal = 6,

        /// <summary>
        /// 装备融合经验
        /// </summary>
        EquipMerge = 7,

        /// <summary>
        /// 装备强化灰烬
        /// </summary>
        Ash = 8,

        /// <summary>
        /// 符卡强化经验
        /// </summary>
        SpellExp = 9,

        /// <summary>
        /// 地图探索经验
        /// </summary>
        MapExp = 10,

        /// <summary>
        /// 每周任务荣誉积分
        /// </summary>
        TaskPoint = 11,

        /// <summary>
        /// 天梯荣耀
        /// </summary>
        LadderHonor = 12,

        /// <summary>
        /// 符卡碎片
        /// </summary>
        CommonSpellPiece = 13,

        /// <summary>
        /// 宠物碎片
        /// </summary>
        CommonPetPiece = 14,

        /// <summary>
        /// 金装碎片
        /// </summary>
        GoldEquipPiece = 15,

        /// <summary>
        /// 橙装碎片
        /// </summary>
        OrangeEquipPiece = 16,

        /// <summary>
        /// 宠物声望 
        /// </summary>
        PetReputation = 17,

        /// <summary>
        /// PVP赠送次数
        /// </summary>
        ArenaPresentTimes = 18,

        /// <summary>
        /// 符石碎片-寒冰
        /// </summary>
        IceRuneParticle = 19,

        /// <summary>
        /// 符石碎片-烈火
        /// </summary>
        FireRuneParticle = 20,

        /// <summary>
        /// 符石碎片-雷电
        /// </summary>
        ThunderRuneParticle = 21,

        /// <summary>
        /// No entries exist for 22 and 23.
        /// </summary>
        FashionEssense = 24,

        /// <summary>
        /// 冠军徽章
        /// </summary>
        ChampionBadge = 25,

        /// <summary>
        /// 金装碎片2
        /// </summary>
        GoldEquipPiece2 = 26,

        /// <summary>
        /// 橙装碎片2
        /// </summary>
        OrangeEquipPiece2 = 27,

        /// <summary>
        /// 金橙装备强化等级材料
        /// </summary>
        EquipEnhanceLevelUpMaterial = 28,

        /// <summary>
        /// 急救箱
        /// <remarks>
        /// 和宠物经验类似，不同的是急救箱不会出现在Currency里
        /// 相比普通区域定义的资源类型，将急救箱特殊成一种StockItem(ItemId=9999)
        /// 方便剩下流程直接按照寻找物品的方法查询到
        /// </remarks>
        /// </summary>
        AidKit = 9999,

        /// <summary>
        /// 金橙装备强化阶级材料
        /// </summary>
        EquipEnhanceGradeUpMaterial = 29,
        
        /// <summary>
        /// 据点余烬+同调等级+觉醒罡气
        /// </summary>
        OriginalEmbers = 31,

        /// <summary>
        /// 金橙装备覆盖技殒魂石
        /// </summary>
        EquipEnhanceSelectSkillMaterial = 30,
    };
}
