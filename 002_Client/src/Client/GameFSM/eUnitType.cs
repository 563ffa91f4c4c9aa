using Client.StageUnits;

namespace Client.GameFSM
{
    /// <summary>
    /// Unit types the role-select scene places, in the numbers of ObjectType / ClientObjectType.
    /// </summary>
    public enum eUnitType
    {
        Player = ClientObjectType.Player,
        /// <summary>
        /// The next number free after ClientObjectType's own.
        /// </summary>
        Subsidiary = 0x4b,
    }
}
