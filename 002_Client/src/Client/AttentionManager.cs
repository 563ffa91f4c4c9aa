/*
 * Attention states and the feature, skill-core, skill-slot and stage categories they are kept for.
 */
namespace Client
{
    public enum AttentionState
    {
        /// <summary>
        /// Lock is negative, so Unlock at 0 is the default value.
        /// </summary>
        Lock = -1,
        Unlock = 0,
        New = 1
    }
    public enum AttentionType
    {
        Bag,
        SkillBook,
        Enhance,
        Fusion,
        Refine,
        Enchant,
        Inlay,
        Inherit,
        Mall,
        Achievement,
        Recipe,
    }
    /// <summary>
    /// Two entries per core, Major then Rune, so core n's Major is 2n and its Rune 2n + 1; Count
    /// ends at 12.
    /// </summary>
    public enum SkillCoreAttentionType
    {
        SkillCore0_Major,
        SkillCore0_Rune,
        SkillCore1_Major,
        SkillCore1_Rune,
        SkillCore2_Major,
        SkillCore2_Rune,
        SkillCore3_Major,
        SkillCore3_Rune,
        SkillCore4_Major,
        SkillCore4_Rune,
        SkillCore5_Major,
        SkillCore5_Rune,
        Count
    }
    public enum SkillSlotAttentionType
    {
        SkillSlot0,
        SkillSlot1,
        SkillSlot2,
        SkillSlot3,
        SkillSlot4,
        SkillSlot5,
        /// <summary>
        /// Count is 6, the number of slots.
        /// </summary>
        Count
    }
    public enum StageAttentionType
    {
        StageHardLevelButton,
        StageHardToogle,
        StageChallengeLevelButton
    }
}
