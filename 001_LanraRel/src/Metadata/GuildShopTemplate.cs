/*
 * Reads five integers and then the record id, in fixed order. There are no strings or nested data.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildShopTemplate : Template, ILoadable
    {
        public int needProsperity;

        public int gainProsperity;

        public int spendFund;

        public int cd;

        public int shopItemCount;

        public GuildShopTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.needProsperity = reader.ReadInt32();
            this.gainProsperity = reader.ReadInt32();
            this.spendFund = reader.ReadInt32();
            this.cd = reader.ReadInt32();
            this.shopItemCount = reader.ReadInt32();
            // The id comes last, after the item count.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10311;
        }
    }
}
