/*
 * Guild grain-rob battle events numbered from BattleFSM's custom base, enterBattle 16 through
 * unloadBattle 19.
 */
using Client.BattleFSM;

namespace Client.GuildRobBattleFSM
{
    /// <summary>
    /// 公会抢粮战战场事件
    /// </summary>
    public enum GuildRobEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        interruptBattle,                                                // 中断战斗
        completeBattle,                                                 // 战斗结束
        unloadBattle,
    }
}
