namespace Client
{
    /// <summary>
    /// Variable keys the skill formulas ask a caster or receiver for (IVariableProvider). Each
    /// key is its own name; a provider that does not know a key answers as for any other.
    /// </summary>
    public static class AttributeType
    {
        public const string CostHP = "CostHP";
        public const string Attack = "Attack";
        public const string Armor = "Armor";
        public const string AugmentBreakArmor = "AugmentBreakArmor";
        public const string BreakArmor = "BreakArmor";
        public const string AugmentSkillDamage = "AugmentSkillDamage";
        public const string AugmentSkillBreakArmor = "AugmentSkillBreakArmor";
        public const string Level = "Level";
        public const string Critical = "Critical";
        public const string CriticalRate = "CriticalRate";
        public const string Block = "Block";
        public const string BlockRate = "BlockRate";
    }
}
