namespace Metadata
{
    /// <summary>
    /// GadgetDatabase type
    /// </summary>
    public enum GadgetActionType
    {
        None,

        Linear,

        Graph,

        Circle,
    }
}
