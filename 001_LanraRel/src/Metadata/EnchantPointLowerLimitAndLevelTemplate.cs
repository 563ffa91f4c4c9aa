/*
 * Holds one float, enchant_point_lower_limit, for each template id, read before the id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class EnchantPointLowerLimitAndLevelTemplate : Template, ILoadable
	{
		//装备鉴定积分从玩家等级处获得的最大值
		public float enchant_point_lower_limit;
		public EnchantPointLowerLimitAndLevelTemplate()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			enchant_point_lower_limit = reader.ReadSingle();

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.ENCHANT_POINT_LOWER_LIMIT_AND_LEVEL_TEMPLATE;
		}
	}
}
