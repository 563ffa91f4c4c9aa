namespace Metadata
{
    /// <summary>
    /// used to select computable data type.
    /// </summary>
    public enum SkillSlotType
    {
        /// <summary>
        /// Each member is a bit flag and can be combined.
        /// </summary>
        SpecialSkillList = 1,

        NormalSkillList = 2,

        AffixSkillList = 4,

        InheritSkillList = 8,
    }
}
