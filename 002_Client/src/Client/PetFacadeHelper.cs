/*
 * Pet enumerations: quality tiers, career and stat-exclusion bit flags, tags, AI modes, duties,
 * Lua message codes and hint styles.
 */
namespace Client
{
    public enum PetQualityEnum
    {
        None = 0,
        White,
        Green,
        Blue,
        Golden,
        Orange,
        Count
    }
    [Lua.WrappableAttribute]
    public enum PetCareerEnum
    {
        None = 0,
        /// <summary>
        /// Careers are single bits, so values combine with |.
        /// </summary>
        Wild = 1 << 0,
        Element = 1 << 1,
        Survive = 1 << 2,
    }
    [Lua.WrappableAttribute]
    public enum PetTagEnum
    {
        /// <summary>
        /// Count is 5 and ends the role tags; BombPet is pinned to 6, so the kind tags 6 to 10
        /// start just past Count.
        /// </summary>
        None = 0, Attack, Assist, Tank, Special, Count,
        BombPet = 6, CannonPet, Humanoid, Beast, Flying,
    }
    [Lua.WrappableAttribute]
    public enum PetAiEnum
    {
        Login = 0,
        Common,
        Ladder,
        expedition1,
        expedition2,
        expedition3,
        expedition4,
    }
    [Lua.WrappableAttribute]
    public enum PetDutyEnum
    {
        None = 0,
        Master,
        Slave,
        Other,
    }
    [Lua.WrappableAttribute]
    public enum PetLuaBeanEnum
    {
        /// <summary>
        /// None is 0; the reply codes follow in declared order as 1 to 19.
        /// </summary>
        None = 0,
        SyncPetInfo,
        ChangePetRe, ChangePetEquipRe,
        EatFishRe,
        SyncRolePetExp,
        UpgradeLevelRe,
        GetNewPetRe,
        UpgradeStarRe, UpgradeGradationRe,
        UsePieceRe,
        SyncRolePetCombatPower,
        ReBirthPetRe,
        DecomposePetRe,
        PetActiveBless, PetUpBlessRe,
        PetUpSpiritRe, PetActiveSpiritRe, PetExchangeSpiritRe,
        PetConstellationClearRe,
    }
    public enum PetDataFlag
    {
        /// <summary>
        /// Each flag is its own bit, combinable with |; None is 0.
        /// </summary>
        None = 0,
        WithOutEquipStat = 1 << 0,
        WithOutItemsetStat = 1 << 1,
        WithOutGemEchoStat = 1 << 2,
        WithOutSpellStat = 1 << 3,
        WithOutPlayerPetEcho = 1 << 4,
        WithOutPetConstellation = 1 << 5,
        WithOutFishStat = 1 << 6,
        WithOutMateStat = 1 << 7,
    }
    public enum PetHintStyle
    {
        None = 0,
        Exclamation = 0x1,
        /// <summary>
        /// New (0x3) includes the Exclamation bit (0x1), so a New hint also tests true for
        /// Exclamation.
        /// </summary>
        New = 0x3,
        Arrow = 0x4,
        ArrowExclamation = 0x1 | 0x4,
        /// <summary>
        /// ArrowNew is 0x7: New's bits plus Arrow.
        /// </summary>
        ArrowNew = 0x3 | 0x4,
    }
}
