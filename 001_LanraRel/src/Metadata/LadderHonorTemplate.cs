/*
 * Reads a level range, two limits and a float multiplier, then the record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class LadderHonorTemplate : Template, ILoadable
    {
        public int level_min;

        public int level_max;

        public int honor_storage_limit;

        public int honor_product_limit;

        public float honor_create_multiplier;

        public LadderHonorTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // The minimum bound is read before the maximum. Nothing here checks that min does not
            // exceed max.
            this.level_min = reader.ReadInt32();
            this.level_max = reader.ReadInt32();
            this.honor_storage_limit = reader.ReadInt32();
            this.honor_product_limit = reader.ReadInt32();
            // This is the only float, and the id comes right after it.
            this.honor_create_multiplier = reader.ReadSingle();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10350;
        }
    }
}
