/*
 * Reads four integers and two localized texts, then the record id. This is the same upgrade-row
 * shape as GuildStorageTemplate minus its leading field.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildFamTemplate : Template, ILoadable
    {
        public int needProsperity;

        public int gainProsperity;

        public int spendFund;

        public int cd;

        public LocaleText upgradeDesc;

        public LocaleText desc;

        public GuildFamTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.needProsperity = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.spendFund = reader.ReadInt32();
            this.cd = reader.ReadInt32();
            // Only each LocaleText's text member is assigned, taken from consecutive stream
            // strings.
            this.upgradeDesc.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10309;
        }
    }
}
