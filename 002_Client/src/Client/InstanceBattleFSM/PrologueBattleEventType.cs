using Client.BattleFSM;

namespace Client.InstanceBattleFSM
{
    /// <summary>
    /// 序章副本战场事件
    /// </summary>
    public enum PrologueBattleEventType
    {
        /// <summary>
        /// interruptBattle is 17; this differs from InstanceEventType, where 17 means
        /// succeedInReviving.
        /// </summary>
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        interruptBattle, // 中断战斗
        completeBattle, // 战斗结束
        succeedInReviving, // 成功复活 (预留)
        failed2Revive, // 复活失败
        refuse2Revive, // 拒绝复活
    }
}
