namespace Client.SkillSubCaster
{
    public enum FSMEventType
    {
        /// <summary>
        /// Tick, CastSkill and BornComplete are the sub-caster's events.
        /// </summary>
        Tick = -1,

        CastSkill = 0,

        BornComplete = 1,
    }
}
