/*
 * Reads the fields in stream order: three localized strings interleaved with integers and two
 * plain path strings, then the record id. The reads must stay in this sequence.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneTemplate : Template, ILoadable
    {
        public LocaleText name;

        public LocaleText desc;

        public int god_id;

        public LocaleText god_name;

        public string icon_atlas_path;

        public string icon_sprite;

        public int item_id;

        public GodStoneTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // Localized fields receive raw stream strings in their text member. The icon fields
            // are stored as plain strings.
            this.name.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            this.god_id = reader.ReadInt32();
            this.god_name.text = reader.ReadString();
            this.icon_atlas_path = reader.ReadString();
            this.icon_sprite = reader.ReadString();
            this.item_id = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10294;
        }
    }
}
