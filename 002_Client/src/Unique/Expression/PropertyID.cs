namespace Unique.Expression
{
    /// <summary>
    /// Variable keys of a caster's base properties, as read through IVariableProvider.
    /// </summary>
    public static class PropertyID
    {
        public const string strength = "strength";
        public const string brains = "brains";
        public const string stamina = "stamina";
        public const string dexterity = "dexterity";
        public const string luck = "luck";
        public const string level_value = "level_value";
    }
}
