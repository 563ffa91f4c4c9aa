/*
 * Reads an item set's member list: a length-prefixed array of item ids, followed by the record id.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class ItemSetItemsTempalte : Template , ILoadable
    {
        public ItemSetItemsTempalte()
        {

        }

        public int[] item_ids;

        public override void Load(IOctetsReader reader)
        {
            // A count of zero gives an empty array. A negative count makes the array allocation
            // throw OverflowException.
            this.item_ids = new int[reader.ReadInt32()];
			for (int i = 0; i < this.item_ids.Length; i++)
			{
					this.item_ids[i] = reader.ReadInt32();
			}
			this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10342;
        }

    }

}
