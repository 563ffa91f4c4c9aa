/*
 * Reads a rating range and one base value, then the record id, in that order.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class LadderRatingTemplate : Template, ILoadable
    {
        public int rating_min;

        public int rating_max;

        public int honor_create_base;

        public LadderRatingTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.rating_min = reader.ReadInt32();
            this.rating_max = reader.ReadInt32();
            this.honor_create_base = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10351;
        }
    }
}
