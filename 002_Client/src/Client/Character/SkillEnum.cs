namespace Client.Character
{
    /// <summary>
    /// Exposed to Lua; changing values breaks scripts that use the numbers.
    /// </summary>
    [Lua.Wrappable]
    public enum SkillEnum
    {
        /// <summary>
        /// normal attack
        /// </summary>
        NormalAttack = 0,

        PetCombineSkill = 1,

        WeaponPower = 2,

        /// <summary>
        /// third A,B,C key in professional order.
        /// </summary>
        ProfessionalSkill0 = 3,

        /// <summary>
        /// or fouth.
        /// </summary>
        ProfessionalSkill1 = 4,

        /// <summary>
        /// or fifth.
        /// </summary>
        ProfessionalSkill2 = 5,

        /// <summary>
        /// key to cancel transform skill.
        /// </summary>
        StopTransformSkill = 6,

        /// <summary>
        /// skill0 will replace professional skill0 key when skill0 is not empty.
        /// </summary>
        TransformSkill0 = 7,

        /// <summary>
        /// Replaces ProfessionalSkill1 in the same way TransformSkill0 replaces ProfessionalSkill0.
        /// </summary>
        TransformSkill1 = 8,

        TransformSkill2 = 9,

        kSkillTypeActive = 10,
        kSkillTypePassive = 11,
        kSkillTypeQuick = 12,
        kSkillTypeStance = 13,
        kCDTypeTime = 14,
        kCDTypeCharge = 15,
        kPriority = 16,
        kRotatable = 17,
        kShowRange = 18,
        kSelfControlled = 19,
    }
}
