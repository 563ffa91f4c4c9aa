/*
 * Reads a count and two localized format strings, then the record id, in that order.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildEventTemplate : Template, ILoadable
    {
        public int param_count;

        public LocaleText event_format1;

        public LocaleText event_format2;

        public GuildEventTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.param_count = reader.ReadInt32();
            this.event_format1.text = reader.ReadString();
            // Both format texts are filled from consecutive stream strings. Swapping these reads
            // would swap the formats.
            this.event_format2.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10306;
        }
    }
}
