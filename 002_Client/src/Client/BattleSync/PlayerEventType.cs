namespace Client.BattleSync
{
    /// <summary>
    /// 玩家事件
    /// </summary>
    public enum PlayerEventType
    {
        /// <summary>
        /// 存活
        /// </summary>
        none = 0,

        /// <summary>
        /// 宠物协助中
        /// </summary>
        dying = 1,

        /// <summary>
        /// 玩家死亡
        /// </summary>
        dead = 2,

        /// <summary>
        /// 玩家重生
        /// </summary>
        revive = 3,
    }
}
