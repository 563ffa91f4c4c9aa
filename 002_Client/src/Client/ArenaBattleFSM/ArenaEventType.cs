/*
 * Arena battle events, numbered from the shared custom base: 16, 17, 18, 19.
 */
namespace Client.ArenaBattleFSM
{
    public enum ArenaEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        interruptBattle,    // 中断战斗
        completeBattle,     // 战斗结束
        unloadBattle,
    }
}
