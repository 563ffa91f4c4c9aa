using Client.StageUnits;
using Unique.StageUnits;

namespace Client.Animation
{
    /// <summary>
    /// The stage unit types a cut scene takes over as its actors.
    /// </summary>
    public enum UnitTypeCollections
    {
        MONSTER = ClientObjectType.Monster,
        GADGET = ClientObjectType.Gadget,
        HERO = ClientObjectType.HostPlayer,
        PLAYER = ClientObjectType.Player,
        STAGE = ObjectType.StageProxy,
    }
}
