namespace Metadata
{
    /// <summary>
    /// 技能检查策略类型
    /// </summary>
    public enum SkillCheckStrategy
    {
        /// <summary>
        /// BySkillID is zero.
        /// </summary>
        BySkillID,

        BySkillCategory,

        /// <summary>
        /// at least one castable skill
        /// </summary>
        AnyCastableExists,

        /// <summary>
        /// check the pet combine skill exists only.
        /// </summary>
        PetCombineSkill,
    }
}
