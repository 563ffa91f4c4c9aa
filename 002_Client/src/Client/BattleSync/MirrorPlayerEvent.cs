/*
 * Mirror player states: none, idle or busy, with zero as none.
 */
namespace Client.BattleSync
{
    /// <summary>
    /// 镜像玩家事件
    /// </summary>
    public enum MirrorPlayerEvent
    {
        none = 0,
        idle = 1,
        bussy = 2,
    }
}
