/*
 * Role-related enums: evaluation grades, stage results, spell equip targets, qualities, slots and
 * types, and player data flags.
 */
namespace Client
{



    public enum EvaluateGrade
    {
        D = 1,
        C = 2,
        B = 3,
        A = 4,
        S = 5,
        SS = 6,
        /// <summary>
        /// Min and Max alias D (1) and SS (6), bounding the grade range; 0 names no grade.
        /// </summary>
        Min = D,
        Max = SS
    }

    [Lua.WrappableAttribute]
    public enum StageResultType
    {
        Succeed = 0, // 胜利
        Failed = 1, // 失败
        Interrupted = 2, // 中断
        TimeOut = 3,
    }




    public enum SpellEquipType
    {
        None = 0, // 未装配
        Pet = 1, // 装配在宠物上
        Player = 2, // 装配在玩家上
        /// <summary>
        /// All is 3, equal to Pet | Player.
        /// </summary>
        All = 3, // 所有都装配
    }

    public enum SpellQuality
    {
        None = 0,
        White,
        Green,
        Blue,
        Golden,
        Orange,
        Count
    }

    public enum SpellSlotType
    {
        None = 0,
        Slot1 = 1,
        Slot2 = 2,
        Slot3 = 3,
        Slot4 = 4,
        Slot5 = 5,
        Slot6 = 6,
        /// <summary>
        /// PetSpell values reuse 1 to 6, so each PetSpell n equals Slot n and Count (7) covers
        /// both.
        /// </summary>
        PetSpell1 = 1,
        PetSpell2 = 2,
        PetSpell3 = 3,
        PetSpell4 = 4,
        PetSpell5 = 5,
        PetSpell6 = 6,
        Count = 7
    }
    public enum SpellType
    {
        None = 0,
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        /// <summary>
        /// Count is 4, one past Type3.
        /// </summary>
        Count = 4,
    }
    [Lua.WrappableAttribute]
    public enum PlayerDataFlag
    {
        None = 0,
        /// <summary>
        /// Bits 0 to 5 carry the same names and values as PetDataFlag's first six.
        /// </summary>
        WithOutEquipStat = 1 << 0,
        WithOutItemsetStat = 1 << 1,
        WithOutGemEchoStat = 1 << 2,
        WithOutSpellStat = 1 << 3,
        WithOutPlayerPetEcho = 1 << 4,
        WithOutPetConstellation = 1 << 5,
        WithOutGuildTechStat = 1 << 6,
        WithOutGodStoneStat = 1 << 7,
        WithOutArsenalStat = 1 << 8,
        WithOutElementStat = 1 << 9,
        /// <summary>
        /// Bits 0 to 9 are WithOut flags and bits 10 to 19 Ignore flags, each its own bit so they
        /// combine with |.
        /// </summary>
        IgnoreNetExchangePetData = 1 << 10,
        IgnoreEquipInfoData = 1 << 11,
        IgnoreStockInfoData = 1 << 12,
        IgnorePetInfoData = 1 << 13,
        IgnorePlayerBaseData = 1 << 14,
        IgnoreShengBeiData = 1 << 15,
        IgnoreSkillInfo = 1 << 16,
        IgnoreMountData = 1 << 17,
        IgnoreBusinessData = 1 << 18,
        IgnoreTreasureData = 1 << 19,
    }
}
