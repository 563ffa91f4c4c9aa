namespace Unique.StageUnits
{
    /// <summary>
    /// An owner of an AI perception context (stage units).
    /// </summary>
    public interface IPreceptionContextOwner
    {
    }
}
