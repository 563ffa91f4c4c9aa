/*
 * Reads six integers and one texture path string, then the record id. There is no nested data and
 * no logic beyond the fixed read order.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class GuildBadgeTemplate : Template, ILoadable
    {
        public int type;

        public int needGuildLevel;

        public int price;

        public int gainProsperity;

        public int gainFund;

        public int gainContribution;

        public string icon_texture_path;

        public GuildBadgeTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.type = reader.ReadInt32();
            this.needGuildLevel = reader.ReadInt32();
            this.price = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.gainFund = reader.ReadInt32();
            this.gainContribution = reader.ReadInt32();
            // This is a plain string, not a LocaleText, so no localization applies to it. It is
            // the last field before the id.
            this.icon_texture_path = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10305;
        }
    }
}
