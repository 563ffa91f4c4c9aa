/*
 * Lists stat type codes for an enchant template. They are read as a count followed by that many
 * ints, with the template id read last.
 */
using Unique.IO;

namespace Metadata
{
	//装备附加属性模板
	public sealed class EnchantStatTemplate : Template, ILoadable
	{
		public int[] stat_type;

		public EnchantStatTemplate()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			int size = reader.ReadInt32();
			stat_type = new int[size];
			for (int i=0; i<size; ++i)
			{
				stat_type[i] = reader.ReadInt32();
			}
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.ENCHANT_STAT_TEMPLATE;
		}
	}
}
