/*
 * Per-player-level bonus rows of attack, armor and hp, loaded into dataItems. Each row is created
 * through MetaFactory from its metadata type and then reads its own four fields in order.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class DailyActivityDataTemplate : Template, ILoadable
	{
		public sealed class DailyActivityDataItem : IMetadata, ILoadable
		{
			// 玩家等级
			public int playerLevel;

			// 附加攻击
			public float attack;

			// 附加护甲
			public float armor;

			// 附加生命
			public float hp;

			public DailyActivityDataItem() {}

			public void Load(IOctetsReader reader)
			{
				playerLevel = reader.ReadInt32();

				attack = reader.ReadSingle();

				armor = reader.ReadSingle();

				hp = reader.ReadSingle();
			}

			public ushort GetMetadataType()
			{
				return METADATA_TYPES.DAILY_ACTIVITY_DATA_TEMPLATE_DATA_ITEM;
			}
		}

		// 各等级属性
		public DailyActivityDataTemplate.DailyActivityDataItem[] dataItems = 
			new DailyActivityDataTemplate.DailyActivityDataItem[0];

		public DailyActivityDataTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			// Reads a count first, then a presence flag for each slot; absent slots stay null.
			// dataItems starts as an empty array, so it is non-null even before Load runs.
			int dataItems_size = reader.ReadInt32();
			dataItems = new DailyActivityDataTemplate.DailyActivityDataItem[dataItems_size];
			for (int i = 0; i < dataItems_size; ++i)
			{
				if (reader.ReadBoolean())
				{
					dataItems[i] = (DailyActivityDataTemplate.DailyActivityDataItem)MetaFactory.Create(METADATA_TYPES.DAILY_ACTIVITY_DATA_TEMPLATE_DATA_ITEM);
					dataItems[i].Load(reader);
				}
			}

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.DAILY_ACTIVITY_DATA_TEMPLATE;
		}
	}
}
