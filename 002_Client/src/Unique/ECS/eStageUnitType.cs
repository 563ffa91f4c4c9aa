namespace Unique.ECS
{
    /// <summary>
    /// Unit type codes some client units report, the numbers the client's manager switches on:
    /// a servitor is a monster (66) with an NPC behind it like the others, portal gates take
    /// ObjectType.PortalGate, which the portal UI looks them up by.
    /// </summary>
    public enum eStageUnitType
    {
        PortalGate = Unique.StageUnits.ObjectType.PortalGate,
        Player = 0x41,
        ServitorMonster = 0x42,
        RareMonster = 0x48,
        PlayerStatue = 0x49,
    }
}
