/*
 * Reads two integers and then the record id, in that fixed order; nothing else in it has logic.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneQualityShowTemplate : Template, ILoadable
    {
        public int show_quality;

        public int show_num;

        public GodStoneQualityShowTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.show_quality = reader.ReadInt32();
            this.show_num = reader.ReadInt32();
            // The id is read last, matching the layout shared by the other templates here.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10289;
        }
    }
}
