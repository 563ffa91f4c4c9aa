namespace Client
{
    /// <summary>
    /// Variable keys the skill formulas ask a caster or receiver for (IVariableProvider): the
    /// keys Character.GetVariableValue answers; the rest are their own names, which a provider
    /// that does not know them answers with 1.
    /// </summary>
    public static class AttributeType
    {
        public const string CostHP = "SKILL_COST_RATE";
        public const string Attack = "ATTACK_POINT";
        public const string Armor = "ARMOR_DAMAGE_REDUCTION";
        public const string AugmentBreakArmor = "AugmentBreakArmor";
        public const string BreakArmor = "BreakArmor";
        public const string AugmentSkillDamage = "AugmentSkillDamage";
        public const string AugmentSkillBreakArmor = "AugmentSkillBreakArmor";
        public const string Level = "Level";
        public const string Critical = "CRITICAL_HIT_CHANCE";
        public const string CriticalRate = "CRITICAL_HIT_DAMAGE";
        public const string Block = "BLOCK_CHANCE";
        public const string BlockRate = "BLOCK_DAMAGE";
    }
}
