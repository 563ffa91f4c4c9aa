namespace Metadata
{
    /// <summary>
    /// record the monster dropping rate from the various owners.
    /// </summary>
    public enum MetadataMonsterType : int
    {
        /// <summary>
        /// for NormalBossMonsterDatabase.type.monster
        /// </summary>
        Monster = 0,

        /// <summary>
        /// for NormalBossMonsterDatabase.type.elite
        /// </summary>
        BOSS = 1,

        /// <summary>
        /// for NormalBossMonsterDatabase.type.cheast
        /// </summary>
        Cheast = 2,

        /// <summary>
        /// for NormalBossMonsterDatabase.type.breakable
        /// </summary>
        Breakable = 3,

        /// <summary>
        /// for AffixnDatabase.
        /// </summary>
        Affix = 100,
    }
}
