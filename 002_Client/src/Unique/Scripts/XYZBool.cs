namespace Unique.Scripts
{
    /// <summary>
    /// One flag per axis: which axes a linked object takes from its bone.
    /// </summary>
    public struct XYZBool
    {
        public bool x;
        public bool y;
        public bool z;
    }
}
