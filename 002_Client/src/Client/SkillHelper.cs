namespace Client
{
    [Lua.WrappableAttribute]
    public enum SynthSkillType
    {
        Skill1, Skill2, Skill3, Passive1, Passive2, Passive3
    }

    /// <summary>
    /// None is -1, so Major k is 2(k - 1) and Attach k is 2k - 1. Count is 6.
    /// </summary>
    [Lua.WrappableAttribute]
    public enum SkillCoreSlotType
    {
        None = -1,
        InValid = -1,
        Major1,
        Attach1,
        Major2,
        Attach2,
        Major3,
        Attach3,
        Count,
        MAX = 6,

        /// <summary>
        /// The first equipped slot, where SystemAttention's slot loop starts so that it meets
        /// SkillSlotAttentionType one to one: the same slot as Major1.
        /// </summary>
        AutoRunSlot = 0
    }

    /// <summary>
    /// Only Can (0) permits decomposition. The other members each name a reason for refusal.
    /// </summary>
    public enum DecomposeCondition
    {
        Can,
        PetNotOwnedAndWithoutPiece,
        PetIsNotJustBorn,
        IsFollowPet
    }
}
