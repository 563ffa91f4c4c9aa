namespace Client.BattleSync
{
    /// <summary>
    /// 施放技能操作
    /// </summary>
    public enum CastSkillOP
    {
        /// <summary>
        /// 无操作
        /// </summary>
        none = 0,

        /// <summary>
        /// OP code cast a skill if the skill is castable immediately.
        /// </summary>
        cast = 1,

        /// <summary>
        /// OP code stop to loop skill.
        /// </summary>
        stopLoop = 2,

        /// <summary>
        /// OP code pre charging skill.
        /// </summary>
        charging = 3,

        /// <summary>
        /// OP code release the skill to cast if the skill can be releaseable.
        /// </summary>
        stopCharging = 4,

        /// <summary>
        /// OP code do interrupt skill.
        /// </summary>
        interrupt = 5,
    }
}
