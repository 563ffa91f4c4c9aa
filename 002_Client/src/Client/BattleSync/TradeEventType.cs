namespace Client.BattleSync
{
    /// <summary>
    /// 交易事件
    /// </summary>
    public enum TradeEventType
    {
        /// <summary>
        /// Zero means no trade action; cancel and confirm each cover both the local request and the
        /// other side's reply.
        /// </summary>
        none = 0,

        /// <summary>
        /// 请求取消 or 对方已取消
        /// </summary>
        cancel = 1,

        /// <summary>
        /// 请求确认 or 对方已确认
        /// </summary>
        confirm = 2,
    }
}
