/*
 * Shared small contracts and enums: the transform, visibility and weighted-group interfaces,
 * package ids, relationships, server groups and joystick keys.
 */
namespace Unique
{
    /// <summary>
    /// The constraint makes T the implementing type itself, so each owner is typed against its own
    /// class.
    /// </summary>
    public interface ITransformOwner<T> where T : ITransformOwner<T>
    {
        UnityEngine.Transform GetTransform();
    }
    public interface IVisible
    {
        bool Visible { get; set; }
    }
    public interface IWeightElement
    {
        int group { get; }
        int weight { get; }
    }
    public enum PackageEnumId
    {
        /// <summary>
        /// Default is -1, Zero 0, First 1 and Second 2, following on from Error at -2.
        /// </summary>
        Error = -2,
        Default,
        Zero,
        First,
        Second,
    }
    public enum Relationship
    {
        Unknow,
        HostPlayer,
        Player,
        NPC,
        Pet,
    }
    public enum ServerGroupType
    {
        First = 0,
        Second,
        Count,
        /// <summary>
        /// Size of ServerFileTools' selector array, indexed by First and Second.
        /// </summary>
        num_effective = 2,
    }
    public enum VirtualJoystickKey
    {
        A,
        B,
        C,
        X,
        Y,
        Z,
        /// <summary>
        /// Count is 6, the number of keys A to Z above it.
        /// </summary>
        Count,
    };
}
