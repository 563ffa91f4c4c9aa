namespace Metadata
{
    /// <summary>
    /// 指定不追击目标的条件
    /// </summary>
    public enum StopCondition
    {
        /// <summary>
        /// 距离固定
        /// </summary>
        SpecialDistance,

        /// <summary>
        /// 目标进入技能范围内
        /// </summary>
        IntoSkillRange,

        /// <summary>
        /// 指定目标与角色的相对位置
        /// </summary>
        RelativePosition,
    }
}
