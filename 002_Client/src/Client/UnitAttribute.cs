namespace Client
{
    /// <summary>
    /// Ids of the host's basic attributes in the fight details sent after a stage. Nothing in
    /// the client or its data fixes the numbers; they run from 1 in the order the fight details
    /// list them.
    /// </summary>
    public enum UnitAttribute
    {
        MaxHp = 1,
        Atk,
        Force,
        Cri,
        CriHarmRate,
        Dodge,
        DodgeHarmRate,
        Speed,
        AtkSpeed,
        SkillCastSpeedReduceRate,
        SkillCdReduceRate,
        HpRecover,
        SpRecover,
        AtkHpRate,
        AtkHpInc,
        AtkSpInc,
        HprtOut,
        HprtIn,
    }
}
