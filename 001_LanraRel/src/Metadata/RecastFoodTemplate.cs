/*
 * Fills one recast food record from five Int32 values: material id and count, money type and
 * amount, then the record id.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RecastFoodTemplate : Template, ILoadable
    {
        public int material;
        public int material_count;
        public int money_type;
        public int money;

        public RecastFoodTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.material = reader.ReadInt32();
            this.material_count = reader.ReadInt32();
            this.money_type = reader.ReadInt32();
            this.money = reader.ReadInt32();
            // id is read last, and the stream order has to match these reads exactly.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10586;
        }
        #endregion
    }
}
