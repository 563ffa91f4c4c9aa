/*
 * Reads a cost entry from the stream as two 32-bit integers, item_id then item_num, and reports
 * metadata type 10155.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class CostItem : IMetadata, ILoadable
    {
        public int item_id;
        public int item_num;

        public void Load(Unique.IO.IOctetsReader reader)
        {
            item_id = reader.ReadInt32();
            item_num = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return 10155;
        }
    }
}
