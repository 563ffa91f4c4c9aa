/*
 * Configuration for a first-charge reward: a charge type, an achievement id, the first gift's item
 * ids, four attribute-offset arrays for its two equipment items, and extra item ids with matching
 * counts. The class carries the Lua.Wrappable attribute. Load reads the two ints and then seven
 * int arrays, each as a length followed by that many values; no id is read.
 */
using Unique.IO;

namespace Metadata
{
	[Lua.Wrappable]
	public sealed class FirstChargeConfig : Config, ILoadable
	{
		// 充值类型
		public int chargeType;

		// 充值返回元宝成就ID
		public int achievementId;

		// 首充礼包奖励物品ID，长度17
		public int[] firstItemId;

		// 首充礼包装备一基础属性偏移量
		public int[] firstItemBaseAttribute1Index;

		// 首充礼包装备二基础属性偏移量
		public int[] firstItemBaseAttribute2Index;

		// 首充礼包装备一附加属性偏移量
		public int[] firstItemRandomAttribute1Index;

		// 首充礼包装备二附加属性偏移量
		public int[] firstItemRandomAttribute2Index;

		// 额外充值礼包物品ID
		public int[] otherItemId;

		// 额外充值礼包物品数量
		public int[] otherItemCount;

		public FirstChargeConfig() {}

		public override void Load(IOctetsReader reader)
		{
			chargeType = reader.ReadInt32();

			achievementId = reader.ReadInt32();

			// This array's length comes from the stream, not from a fixed size.
			int firstItemId_size = reader.ReadInt32();
			firstItemId = new int[firstItemId_size];
			for (int i = 0; i < firstItemId_size; ++i)
			{
				firstItemId[i] = reader.ReadInt32();
			}

			int firstItemBaseAttribute1Index_size = reader.ReadInt32();
			firstItemBaseAttribute1Index = new int[firstItemBaseAttribute1Index_size];
			for (int i = 0; i < firstItemBaseAttribute1Index_size; ++i)
			{
				firstItemBaseAttribute1Index[i] = reader.ReadInt32();
			}

			int firstItemBaseAttribute2Index_size = reader.ReadInt32();
			firstItemBaseAttribute2Index = new int[firstItemBaseAttribute2Index_size];
			for (int i = 0; i < firstItemBaseAttribute2Index_size; ++i)
			{
				firstItemBaseAttribute2Index[i] = reader.ReadInt32();
			}

			int firstItemRandomAttribute1Index_size = reader.ReadInt32();
			firstItemRandomAttribute1Index = new int[firstItemRandomAttribute1Index_size];
			for (int i = 0; i < firstItemRandomAttribute1Index_size; ++i)
			{
				firstItemRandomAttribute1Index[i] = reader.ReadInt32();
			}

			int firstItemRandomAttribute2Index_size = reader.ReadInt32();
			firstItemRandomAttribute2Index = new int[firstItemRandomAttribute2Index_size];
			for (int i = 0; i < firstItemRandomAttribute2Index_size; ++i)
			{
				firstItemRandomAttribute2Index[i] = reader.ReadInt32();
			}

			// otherItemId and otherItemCount are separate arrays, each read with its own length.
			// Pairing them by index relies on the data giving both the same length.
			int otherItemId_size = reader.ReadInt32();
			otherItemId = new int[otherItemId_size];
			for (int i = 0; i < otherItemId_size; ++i)
			{
				otherItemId[i] = reader.ReadInt32();
			}

			int otherItemCount_size = reader.ReadInt32();
			otherItemCount = new int[otherItemCount_size];
			for (int i = 0; i < otherItemCount_size; ++i)
			{
				otherItemCount[i] = reader.ReadInt32();
			}
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.FIRST_CHARGE_CONFIG;
		}
	}
}
