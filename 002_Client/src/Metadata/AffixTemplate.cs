/*
 * Loads an affix template from a binary reader: two ints of its own, then the text and id
 * inherited from DisplayInfoTemplate, in exactly the order the data was written.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class AffixTemplate : DisplayInfoTemplate, ILoadable
	{
        public int displayOrder;
        public int skillID;
		public override void Load(IOctetsReader reader)
        {
            displayOrder = reader.ReadInt32();
            skillID = reader.ReadInt32();
            text = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.AffixTemplate;
        }
    }
}
