/*
 * Fills one premium record from five Int32 values in stream order: the buy bounds, premium, grid
 * id, then the record id.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class PremiumTemplate : Template, ILoadable
    {
        public int min_buy_num;
        public int max_buy_num;
        public int premium;
        public int grid_id;

        public PremiumTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.min_buy_num = reader.ReadInt32();
            this.max_buy_num = reader.ReadInt32();
            this.premium = reader.ReadInt32();
            this.grid_id = reader.ReadInt32();
            // The record id comes last, so reordering these reads misaligns every field.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10564;
        }
        #endregion
    }

}
