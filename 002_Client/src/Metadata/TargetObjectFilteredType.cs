namespace Metadata
{
    /// <summary>
    /// the bits sequence of the targetObjectDefinition
    /// </summary>
    public enum TargetObjectFilteredType
    {
        /// <summary>
        /// Members are bit positions rather than masks; Count (7) is the number of bits.
        /// </summary>
        Monster,

        Breakable,

        Chest,

        Player,

        Pet,

        HealthGlobe,

        BOSS,

        Count
    }
}
