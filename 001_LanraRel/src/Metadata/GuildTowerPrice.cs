/*
 * Reads one integer and then the record id; nothing else in it has logic.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTowerPrice : Template, ILoadable
    {
        public int price;

        public GuildTowerPrice()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.price = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10317;
        }
    }
}
