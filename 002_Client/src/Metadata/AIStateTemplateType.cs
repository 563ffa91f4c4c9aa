namespace Metadata
{
    /// <summary>
    /// corresponds the element of AIStateTemplateDatabase.type
    /// </summary>
    public enum AIStateTemplateType
    {
        /// <summary>
        /// Values must match AIStateTemplateDatabase.type.
        /// </summary>
        normal = 0,

        /// <summary>
        /// 据点区域碰触切换
        /// </summary>
        strategyPoint = 1,

        /// <summary>
        /// 特殊切换
        /// </summary>
        special = 2,
    }
}
