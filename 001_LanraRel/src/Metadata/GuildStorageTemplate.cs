/*
 * Reads five integers and two localized texts, then the record id. Its layout differs from
 * GuildFamTemplate only by the extra integer read first.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildStorageTemplate : Template, ILoadable
    {
        public int maxFund;

        public int needProsperity;

        public int gainProsperity;

        public int spendFund;

        public int cd;

        public LocaleText upgradeDesc;

        public LocaleText desc;

        public GuildStorageTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // This first read is what distinguishes the stream layout from the similar guild
            // upgrade templates. Dropping it would misalign every later field.
            this.maxFund = reader.ReadInt32();
            this.needProsperity = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.spendFund = reader.ReadInt32();
            this.cd = reader.ReadInt32();
            this.upgradeDesc.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10312;
        }
    }
}
