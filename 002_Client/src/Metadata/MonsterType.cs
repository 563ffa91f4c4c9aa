namespace Metadata
{
    public enum MonsterType
    {
        /// <summary>
        /// None is -1, so a zero-initialised value means Monster.
        /// </summary>
        None = -1,
        Monster = 0,
        BOSS = 1,//精英
        Cheast = 2,
        Breakable = 3,
        Interactive = 4,
        Kurogo = 5,
        Therion = 6,
        MONSTER_NORMAL = 7, // no code or data fixes it: the next free number
    }
}
