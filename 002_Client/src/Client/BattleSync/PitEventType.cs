/*
 * Pit event codes for all dying or all reviving; zero is none.
 */
namespace Client.BattleSync
{
    public enum PitEventType
    {
        none = 0,
        allDead = 1,
        allRevive = 2,
    }
}
