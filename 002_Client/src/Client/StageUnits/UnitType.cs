using Unique.StageUnits;

namespace Client.StageUnits
{
    /// <summary>
    /// Unit type codes some callers look units up by: the monster and rare monster codes the
    /// client's units report, the encounter gadget's code (the type EncounterUnit reports), and
    /// the wormholes that stand at the start of a path's off-mesh links.
    /// </summary>
    public static class UnitType
    {
        public const int Monster = StageUnitType.Monster;
        public const int MONSTER = Monster;
        public const int RareMonster = StageUnitType.RareMonster;
        public const int FORCE_UNIT_TYPE_INT_GADGET = StageUnitSubType.EncounterUnit;
        public const int Portal = ObjectType.WormholeUnit;
    }
}
