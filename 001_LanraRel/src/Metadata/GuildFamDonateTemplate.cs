/*
 * Reads nine integers in fixed order and then the record id. It has no nested arrays, so a single
 * malformed value shifts every later field.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class GuildFamDonateTemplate : Template, ILoadable
    {
        public int type;

        public int count;

        public int gainProsperity;

        public int gainFund;

        public int gainContribution;

        public int cdDec;

        public int exp;

        public int energy;

        public int vip;

        public GuildFamDonateTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.type = reader.ReadInt32();
            this.count = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.gainFund = reader.ReadInt32();
            this.gainContribution = reader.ReadInt32();
            this.cdDec = reader.ReadInt32();
            this.exp = reader.ReadInt32();
            this.energy = reader.ReadInt32();
            this.vip = reader.ReadInt32();
            // As in the other templates here, the id follows the payload rather than leading it.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10307;
        }
    }
}
