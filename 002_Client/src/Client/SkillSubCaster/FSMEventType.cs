namespace Client.SkillSubCaster
{
    public enum FSMEventType
    {
        /// <summary>
        /// Only Tick and CastSkill exist for the sub-caster.
        /// </summary>
        Tick = -1,

        CastSkill = 0,
    }
}
