/*
 * Describes an event entry: ids for the event and its availability controller, a localized name
 * and description, an image path, and flags for recommendation, entrance and tab display. It also
 * holds display start and end times stored as strings and a tab sort rank. Load reads them in
 * declaration order, with the id last.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class EventTemplate : Template, ILoadable
	{
		// 活动Id
		public int event_Id;

		// 可用性控制器
		public int timeControllerId;

		// 活动名称
		public LocaleText event_name;

		// 活动图片
		public string event_image;

		// 活动描述
		public LocaleText description;

		// 推荐 1是 0否
		public int recommend;

		// 入口功能 1 开启 0 关闭
		public int entrance;

		// 页签显示 1 开启 0 关闭
		public int event_page;

		// 活动显示起始时间
		public string displaytime_start;

		// 活动显示结束时间
		public string displaytime_end;

		// 活动页签排序
		public int rank;

		public EventTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			event_Id = reader.ReadInt32();

			timeControllerId = reader.ReadInt32();

			event_name.text = reader.ReadString();

			event_image =  reader.ReadString();

			description.text = reader.ReadString();

			recommend = reader.ReadInt32();

			entrance = reader.ReadInt32();

			event_page = reader.ReadInt32();

			displaytime_start = reader.ReadString();

			displaytime_end = reader.ReadString();

			rank = reader.ReadInt32();

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.EVENT_TEMPLATE;
		}
	}
}
