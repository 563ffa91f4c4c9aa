using Client.BattleFSM;

namespace Client.InstanceBattleFSM
{
    /// <summary>
    /// 剧情副本战场事件
    /// </summary>
    public enum InstanceEventType
    {
        /// <summary>
        /// Values 17 to 19 follow customEventType.
        /// </summary>
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
        succeedInReviving, // 成功复活 (预留)
        failed2Revive, // 复活失败
        refuse2Revive, // 拒绝复活
    }
}
