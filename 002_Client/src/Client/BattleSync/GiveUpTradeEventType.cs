namespace Client.BattleSync
{
    /// <summary>
    /// 请求 & 回复放弃
    /// </summary>
    public enum GiveUpTradeEventType
    {
        /// <summary>
        /// Zero means no request, so an unset field is never read as a confirmation.
        /// </summary>
        none = 0,

        /// <summary>
        /// 请求 or 回复
        /// </summary>
        confirm = 1,
    }
}
