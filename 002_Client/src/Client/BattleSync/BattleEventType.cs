/*
 * Battle sync state event codes, where zero stands for no event.
 */
namespace Client.BattleSync
{
    /// <summary>
    /// 战斗状态事件
    /// </summary>
    public enum BattleEventType
    {
        none = 0,
        complete = 1,
    }
}
