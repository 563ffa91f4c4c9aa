namespace Metadata
{
    public enum StageUnitMetadataType
    {
        /// <summary>
        /// Max must stay last.
        /// </summary>
        NormalMonster, // activitied by stage actions, auto actived by distance or remove the forbidden pallet.
        MonsterBirthPoint,// activited by stage actions, auto actived by distance or remove the forbidden pallet.
        RareMonsterBirthPoint,// activated by hidden stage point.
        Mechanism, // activited by stage actions.
        HiddenStageTransport,
        WormholeUnit,
        Door, // overlayed by interactive.
        Gadget, // encapsulates mechanism, playic, actionList, etc.
        AreaUnit, // activited by stepping the trigger.
        CameraAreaUnit, // activited by stepping the trigger.
        FishPondUnit,
        PalletUnit,
        WaypointUnit,
        GuidePointUnit,
        EncounterUnit,
        Other, // a unit made by another unit (a wormhole's gadget), not by a stage metadata entry.
        Max
    }
}
