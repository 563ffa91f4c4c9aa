namespace Client.BattleFSM
{
    /// <summary>
    /// 战场事件类型
    /// </summary>
    public enum BattleEventType
    {
        // base
        hostPlayerFallen = 0, // 玩家倒下
        /// <summary>
        /// Codes 0 to 9 are shared by every battle mode; 10 to 15 stay free until customEventType.
        /// </summary>
        playerInstantiated = 1, // 玩家加载完毕
        hpChanged = 2, // 血量变化
        monsterDead = 3, // 怪物死亡
        requestGiveUp = 4, // 请求放弃
        requestBackToMainCity = 5, // 请求回到主城
        requestTryAgain = 6, // 请求再来一次
        stageStateChanged = 7, // 关卡状态变化
        exitStageServerRe = 8, // 退出关卡触发server重进
        playCompleteAnim = 9, //播放结束动画

        // custom
        customEventType = 16,
    }
}
