/*
 * Eleven float parameters for enchant points: a lower-limit coefficient, an amount added below
 * that limit, and three intervals. Each interval is given as a chance with a minimum and maximum
 * enchant point. Load reads them in declaration order, with the id last.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class EnchantChoiceAndIntervalsOfPossibilitiesTemplate : Template, ILoadable
	{
		//装备附加的鉴定积分下限值= 装备Max鉴定积分 * 装备鉴定品级
		public float enchant_point_lower_limit_coefficient;
		//装备附加属性时，当鉴定积分小于下限值，需加上鉴定积分
		public float add_enchant_point_when_lower_than_lower_limit;
		//装备鉴定时选择属性的区间的几率
		public float interval1_possibility;
		/// <summary>
		/// These two fields bound the first interval; the second and third intervals follow the
		/// same pattern.
		/// </summary>
		public float interval1_min_enchant_point;
		public float interval1_max_enchant_point;
		//装备鉴定时选择属性的区间的几率
		public float interval2_possibility;
		public float interval2_min_enchant_point;
		public float interval2_max_enchant_point;
		//装备鉴定时选择属性的区间的几率
		public float interval3_possibility;
		public float interval3_min_enchant_point;
		public float interval3_max_enchant_point;
		public EnchantChoiceAndIntervalsOfPossibilitiesTemplate() { }

		public override void Load(IOctetsReader reader)
		{
			enchant_point_lower_limit_coefficient = reader.ReadSingle();

			add_enchant_point_when_lower_than_lower_limit = reader.ReadSingle();

			// Each interval is read as chance, minimum and maximum before the next interval
			// begins.
			interval1_possibility = reader.ReadSingle();

			interval1_min_enchant_point = reader.ReadSingle();

			interval1_max_enchant_point = reader.ReadSingle();
		
			interval2_possibility = reader.ReadSingle();

			interval2_min_enchant_point = reader.ReadSingle();

			interval2_max_enchant_point = reader.ReadSingle();
		
			interval3_possibility = reader.ReadSingle();

			interval3_min_enchant_point = reader.ReadSingle();

			interval3_max_enchant_point = reader.ReadSingle();
		
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return METADATA_TYPES.ENCHANT_CHOICE_AND_INTERVALS_OF_POSSIBILITIES_TEMPLATE;
		}
	}
}
