/*
 * Ladder battle events, numbered 16 to 19 from the shared custom base.
 */
namespace Client.LadderBattleFSM
{
    public enum LadderEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        interruptBattle,    // 中断战斗
        completeBattle,     // 战斗结束
        unloadBattle,
    }
}
