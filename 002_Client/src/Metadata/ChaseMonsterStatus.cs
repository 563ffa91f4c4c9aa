namespace Metadata
{
    /// <summary>
    /// Value 2 is unused; Died is 3.
    /// </summary>
    public enum ChaseMonsterStatus
    {
        /// <summary>
        /// 尚未开始执行的怪物
        /// </summary>
        Unactivated = 0,

        /// <summary>
        /// 开始执行的怪物
        /// </summary>
        Activated = 1,

        /// <summary>
        /// 怪物死亡
        /// </summary>
        Died = 3,
    }
}
