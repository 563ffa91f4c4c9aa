namespace Unique.StageUnits
{
    /// <summary>
    /// Stage unit type codes, compared with StageUnit.type. The player, monster, gadget, host,
    /// pet, health globe, rare monster and statue codes are ClientObjectType's, the numbers the
    /// client's units report and its manager switches on (66 monster, 69 host, ...); the area,
    /// wormhole, camera-area, fish-pond, portal and pallet codes are the ObjectType ones. Host
    /// stands beside HostPlayer in ClientActionType's table, so it keeps a code of its own.
    /// </summary>
    public class StageUnitType : ObjectType
    {
        public const int Area = AreaUnit;
        public const int CameraArea = CameraAreaUnit;
        public const int CAMERA_AREA = CameraAreaUnit;
        public const int Wormhole = WormholeUnit;
        public const int PORTAL_GATE = PortalGate;
        public const int PalletUnit = Pallet;

        public const int Game = 0x80;
        public const int Player = 0x41;
        public const int HostPlayer = 0x45;
        public const int Host = 0x82;
        public const int HOST_PLAYER = HostPlayer;
        public const int MainPlayer = HostPlayer;
        public const int OtherPlayer = 0x83;
        public const int Monster = 0x42;
        public const int MONSTER = Monster;
        public const int RareMonster = 0x48;
        public const int ServitorMonster = 0x86;
        public const int Escort = 0x87;
        public const int NPC = 0x88;
        public const int Pet = 70;
        public const int PET = Pet;
        public const int Gadget = 0x44;
        public const int HealthGlobe = 0x47;
        public const int PlayerStatue = 0x49;
    }

    /// <summary>
    /// Kinds that client units report as their type. Each is the StageUnitType code of the same
    /// kind, so a switch over StageUnitType codes (AIHelper) matches units that report these.
    /// </summary>
    public class StageUnitSubType
    {
        public const int Other = ObjectType.None;
        public const int Gadget = StageUnitType.Gadget;
        public const int HealthGlobe = StageUnitType.HealthGlobe;
        public const int HostPlayerUnit = StageUnitType.HostPlayer;
        public const int EncounterUnit = StageUnitType.Encounter;
        public const int EncounterPlayerUnit = StageUnitType.EncounterPlayer;
        public const int FishPondUnit = StageUnitType.FishPondUnit;
        public const int WormholeUnit = StageUnitType.WormholeUnit;
    }
}
