namespace Client
{
    /// <summary>
    /// Character is 0 and so is the default. Monster, Puppet and SubCasterAlone, which callers
    /// name beside the others, take the next numbers.
    /// </summary>
    public enum SkillParticipantType
    {
        Character,
        HostPlayer,
        Player,
        NPC,
        SkillSubCaster,
        Pet,
        PlayerMirror,
        PetMirror,
        Monster,
        Puppet,
        SubCasterAlone,
    }
    /// <summary>
    /// Count is 13, the number of events, so it can size a per-event table.
    /// </summary>
    public enum SkillEventType
    {
        OnSkillCast,
        DoCastSkillEffecting,
        DoHitSkillEffecting,
        OnSkillFinished,
        OnPassiveSkillStarted,
        DoPassiveSkillEffecting,
        DoCastPassiveSkillEffecting,
        OnPassiveSkillFinished,
        DoReceiveSkillEffecting,
        DoReceivePassiveSkillEffecting,
        OnStatusStarted,
        DoStatusEffecting,
        OnStatusFinished,
        Count
    }
}
