/*
 * Reads a long, flat guild-level row: five integers, two localized texts, nine more integers, then
 * the record id. There is no nested data. Correctness depends entirely on the read sequence
 * matching the stream, so any added field must be inserted at its exact stream position.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTemplate : Template, ILoadable
    {
        public int needProsperity;

        public int gainProsperity;

        public int needFund;

        public int spendFund;

        public int cd;

        public LocaleText upgradeDesc;

        public LocaleText desc;

        public int buffAward;

        public int vaultExtraAward;

        public int vaultAward;

        public int winAward;

        public int maxNumber;

        public int robRate;

        public int robMax;

        public int robCellarRate;

        public int robCellarMax;

        public int cellarExtraAward;

        public GuildTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.needProsperity = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.needFund = reader.ReadInt32();
            this.spendFund = reader.ReadInt32();
            this.cd = reader.ReadInt32();
            // The two strings sit between the cost fields and the award fields. Moving them shifts
            // both groups.
            this.upgradeDesc.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            this.buffAward = reader.ReadInt32();
            this.vaultExtraAward = reader.ReadInt32();
            this.vaultAward = reader.ReadInt32();
            this.winAward = reader.ReadInt32();
            this.maxNumber = reader.ReadInt32();
            // The four rob values are read as two rate/max pairs: guild first, then cellar.
            this.robRate = reader.ReadInt32();
            this.robMax = reader.ReadInt32();
            this.robCellarRate = reader.ReadInt32();
            this.robCellarMax = reader.ReadInt32();
            this.cellarExtraAward = reader.ReadInt32();
            // The id is read last, after the final integer.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10316;
        }
    }
}
