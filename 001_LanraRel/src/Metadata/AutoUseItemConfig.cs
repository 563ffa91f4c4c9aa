/*
 * Reads a list of int item ids from a stream, a count then that many Int32 values, replacing
 * whatever the list held before.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class AutoUseItemConfig : Config, ILoadable
    {
        public List<int> itemIds = new List<int>();

        public AutoUseItemConfig()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            // A count of zero leaves the list empty.
            int size = reader.ReadInt32();
            if (null == this.itemIds)
                this.itemIds = new List<int>(size);
            else
                this.itemIds.Clear();
            for (int i = 0; i < size; i++)
            {
                // Adding a slot first makes index i exist before the write.
                this.itemIds.Add(0);
                this.itemIds[i] = reader.ReadInt32();
            }
        }
        
        public override ushort GetMetadataType()
        {
            return 10064;
        }
        #endregion
    }
}
