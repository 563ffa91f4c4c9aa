namespace Metadata
{
    /// <summary>
    /// Each level is its own bit, so a set of difficulties can be a mask; for example Level1|Level3
    /// is 5.
    /// </summary>
    public enum MetadataLevelDifficulty : int
    {
        /// <summary>
        /// 简单
        /// </summary>
        Level1 = 1,

        /// <summary>
        /// 一般
        /// </summary>
        Level2 = 2,

        /// <summary>
        /// 中等
        /// </summary>
        Level3 = 4,

        /// <summary>
        /// 困难
        /// </summary>
        Level4 = 8,

        /// <summary>
        /// 很难
        /// </summary>
        Level5 = 16,

        /// <summary>
        /// 噩梦
        /// </summary>
        Level6 = 32
    }
}
