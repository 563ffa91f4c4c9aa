/*
 * Reads four integers, one localized name string and then the record id, in fixed stream order.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneSympathyTemplate : Template, ILoadable
    {
        public int type;

        public int param1;

        public int param2;

        public int attr_group_id;

        public LocaleText name;

        public GodStoneSympathyTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.type = reader.ReadInt32();
            this.param1 = reader.ReadInt32();
            this.param2 = reader.ReadInt32();
            this.attr_group_id = reader.ReadInt32();
            // Only the text field of the name is filled from the stream. Anything else LocaleText
            // carries is left as it was.
            this.name.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10293;
        }
    }
}
