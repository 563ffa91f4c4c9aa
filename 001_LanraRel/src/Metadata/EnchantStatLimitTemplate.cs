/*
 * Holds one integer maximum per quality in quality_max_value. It is read as a count followed by
 * that many ints, then the template id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class EnchantStatLimitTemplate : Template, ILoadable
	{
		//白橙蓝紫绿品质的最大属性附加属性值
		public int[] quality_max_value;

		public EnchantStatLimitTemplate() { }

		public override void Load(IOctetsReader reader)
		{
			int quality_max_value_size = reader.ReadInt32();
			quality_max_value = new int[quality_max_value_size];
			for (int i = 0; i < quality_max_value_size; ++i)
			{
				quality_max_value[i] = reader.ReadInt32();
			}

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.ENCHANT_STAT_LIMIT_TEMPLATE;
		}
	}
}
