/*
 * Holds a time table id and an activity type for each template id, read as two ints before the id.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class LittleChargeTemplate : Template, ILoadable
	{
		// 可用性时间表
		public int timeId;

		// 活动类型（1为46组活动）
		public int achieveType;

		public LittleChargeTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			timeId = reader.ReadInt32();

			achieveType = reader.ReadInt32();

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.LITTLE_CHARGE_TEMPLATE;
		}
	}
}
