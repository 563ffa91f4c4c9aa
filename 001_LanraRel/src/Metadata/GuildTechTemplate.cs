/*
 * Reads four integers, two localized texts and one more integer, then the record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTechTemplate : Template, ILoadable
    {
        public int needProsperity;

        public int gainProsperity;

        public int spendFund;

        public int cd;

        public LocaleText upgradeDesc;

        public LocaleText desc;

        public int skillMaxLevel;

        public GuildTechTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.needProsperity = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.spendFund = reader.ReadInt32();
            this.cd = reader.ReadInt32();
            this.upgradeDesc.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            // This integer sits after the two strings, so it must be read after them to stay
            // aligned.
            this.skillMaxLevel = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10315;
        }
    }
}
