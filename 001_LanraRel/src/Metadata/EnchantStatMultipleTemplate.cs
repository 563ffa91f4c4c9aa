/*
 * Holds a single float, stat_value_per_point, for each template id, read from the stream before
 * the id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class EnchantStatMultipleTemplate : Template, ILoadable
	{
		//必须是int型，这样英雄属性面板上显示‘+400’，原属性值可比这个数值小
		public float stat_value_per_point;

		public EnchantStatMultipleTemplate() { }

		public override void Load(IOctetsReader reader)
		{
			stat_value_per_point = reader.ReadSingle();
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.ENCHANT_STAT_MULTIPLE_TEMPLATE;
		}
	}
}
