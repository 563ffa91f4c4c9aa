/*
 * Describes an operations display entry: an activity id, plain title and content strings, an image
 * path and a server level. They are read in that order, with the template id last.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class OperationShowTemplate : Template, ILoadable
	{
		// 活动ID
		public int activityId;

		// 活动标题
		public string title;

		// 活动内容
		public string content;

		// 活动图片
		public string imagePath;

		// 活动的大服参加等级
		public int serverLevel;

		public OperationShowTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			activityId = reader.ReadInt32();

			title =  reader.ReadString();

			content = reader.ReadString();

			imagePath = reader.ReadString();

			serverLevel = reader.ReadInt32();

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.OPERATION_SHOW_TEMPLATE;
		}
	}
}
