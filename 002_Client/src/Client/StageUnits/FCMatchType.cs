namespace Client.StageUnits
{
    [Lua.Wrappable]
    public enum FCMatchType : int
    {
        /// <summary>
        /// None is zero and means no matching is applied.
        /// </summary>
        None,

        /// <summary>
        /// 影响力弱的向平均值靠近
        /// </summary>
        LowToAvg,

        /// <summary>
        /// 影响力强的向平均值靠近
        /// </summary>
        HighToAvg,

        /// <summary>
        /// 总体向平均值靠近
        /// </summary>
        AllToAvg,
    }
}
