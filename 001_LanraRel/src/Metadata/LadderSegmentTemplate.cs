/*
 * Reads localized name and description, two plain path strings, three integers and another
 * localized text, then the record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class LadderSegmentTemplate : Template, ILoadable
    {
        public LocaleText name;

        public LocaleText desc;

        public string icon_path;

        public string icon_num_path;

        public int upgrade_score;

        public int achieve_id;

        public int unlock_blank_num;

        public LocaleText shop_unlock_desc;

        public LadderSegmentTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // Localized and plain string reads are interleaved. Reordering them would swap paths
            // and texts without any error.
            this.name.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            this.icon_path = reader.ReadString();
            this.icon_num_path = reader.ReadString();
            this.upgrade_score = reader.ReadInt32();
            this.achieve_id = reader.ReadInt32();
            this.unlock_blank_num = reader.ReadInt32();
            // This text follows the integers, so it must be read after them.
            this.shop_unlock_desc.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10352;
        }
    }
}
