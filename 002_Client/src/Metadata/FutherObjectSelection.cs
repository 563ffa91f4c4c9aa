namespace Metadata
{
    /// <summary>
    /// 寻找更远的敌人的条件
    /// </summary>
    public enum FutherObjectSelection
    {
        /// <summary>
        /// 最近的AI目标
        /// </summary>
        Nearest,

        /// <summary>
        /// Members are implicit from zero; _internalCount must stay last.
        /// </summary>
        DistanceWeighted,

        /// <summary>
        /// 最远的AI目标
        /// </summary>
        Farthest,

        /// <summary>
        /// AI目标中HP绝对值最大的攻击目标
        /// </summary>
        MaxHp,

        MinHp,

        MaxHpPercent,

        MinHpPercent,

        HpWeighted,

        CareerWeighted,

        ObjectTypeWeighted,

        _internalCount
    }
}
