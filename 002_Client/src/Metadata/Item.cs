/*
 * Pairs an item id with a count, read from the stream as two Int32 values in that order.
 */
namespace Metadata
{
    using Unique.IO;

    /// <summary>
    /// 物品数据
    /// </summary>
    public sealed class Item : ILoadable, IMetadata
    {
        public int id;
        public int nums;

        public ushort GetMetadataType()
        {
            return 10341;
        }

        public void Load(IOctetsReader reader)
        {
            this.id = reader.ReadInt32();
            this.nums = reader.ReadInt32();
        }
    }
}
