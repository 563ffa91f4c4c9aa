/*
 * Guild war battle events in the same layout: enterBattle 16, interruptBattle 17, completeBattle
 * 18, unloadBattle 19.
 */
using Client.BattleFSM;

namespace Client.GuildRobBattleFSM
{
    /// <summary>
    /// 公会战战场事件
    /// </summary>
    public enum GuildWarBattleEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        interruptBattle,                                                // 中断战斗
        completeBattle,                                                 // 战斗结束
        unloadBattle,
    }
}
