/*
 * Describes a fishing pool: a localized name, the pool type, a loot count and loot id, an explode
 * rate stored as an int, and a battle wave id. They are read in that order, with the template id
 * last.
 */
using Unique.IO;

namespace Metadata
{
	// 水域模板
	public sealed class FishPoolTemplate : Template, ILoadable
	{
		// 名称
		public LocaleText name;

		// 类型
		public int pool_type;

		// 收获数量
		public int loot_count;

		// 掉落物ID
		public int loot_id;

		// 爆鱼几率
		public int explode_rate;

		// 钓鱼背景战斗场景ID
		public int fish_hook_wave_id;

		public FishPoolTemplate() {}

		public override void Load(IOctetsReader reader)
		{
			name.text = reader.ReadString();

			pool_type = reader.ReadInt32();

			loot_count = reader.ReadInt32();

			loot_id = reader.ReadInt32();

			explode_rate = reader.ReadInt32();

			fish_hook_wave_id = reader.ReadInt32();

			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.FISH_POOL_TEMPLATE;
		}
	}
}
