/*
 * Assigns each metadata type a distinct ushort, the value Template.EqualsTo checks before
 * comparing ids: a template of type 10172 with id 5 and one of type 10170 with id 5 are not equal.
 * The constants run in name order rather than numeric order. An entry named after another, such as
 * a config item, takes the next number after it.
 */
namespace Unique.IO
{
	/// <summary>
	/// Metadata type numbers, the same numbers each class returns from GetMetadataType.
	/// </summary>
	public static class METADATA_TYPES
	{
		public const ushort CAREER_SKILL_BONUS_TEMPLATE = 10076;
		/// <summary>
		/// Sorts ahead of the two COMBAT_RATING entries by name, though its value is the highest of
		/// the three.
		/// </summary>
		public const ushort COMBAT_RATINGS_LEVEL_ITEM = 10142;
		public const ushort COMBAT_RATING_CONFIG = 10140;
		public const ushort COMBAT_RATING_TEMPLATE2 = 10141;
		public const ushort CONTRACT_CONFIG = 10149;
		public const ushort DAILY_ACTIVITY_DATA_TEMPLATE = 10170;
		/// <summary>
		/// 10171 is one above its DAILY_ACTIVITY_DATA_TEMPLATE; the stage entries below run from
		/// 10172 to 10175 the same way.
		/// </summary>
		public const ushort DAILY_ACTIVITY_DATA_TEMPLATE_DATA_ITEM = 10171;
		public const ushort DAILY_ACTIVITY_STAGE_TEMPLATE = 10172;
		public const ushort DAILY_ACTIVITY_STAGE_TEMPLATE_DIFFICULTY = 10173;
		public const ushort DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_AWARD = 10174;
		public const ushort DAILY_ACTIVITY_STAGE_TEMPLATE_VIP_EXTRA = 10175;
		public const ushort ENCHANT_CHOICE_AND_INTERVALS_OF_POSSIBILITIES_TEMPLATE = 10191;
		public const ushort ENCHANT_POINT_LOWER_LIMIT_AND_LEVEL_TEMPLATE = 10192;
		public const ushort ENCHANT_PRICE_CONFIG = 10193;
		public const ushort ENCHANT_PRICE_CONFIG_PRICE_ITEM = 10194;
		public const ushort ENCHANT_STAT_LIMIT_TEMPLATE = 10195;
		public const ushort ENCHANT_STAT_MULTIPLE_TEMPLATE = 10196;
		public const ushort ENCHANT_STAT_TEMPLATE = 10197;
		public const ushort EQUIP_SKILL_BONUS_TEMPLATE = 10225;
		public const ushort EVENT_TEMPLATE = 10232;
		public const ushort EXPEDITION_FC_MATCH_TEMPLATE = 10242;
		public const ushort FIRST_CHARGE_CONFIG = 10250;
		public const ushort FISH_POOL_TEMPLATE = 10254;
		public const ushort FUNCTION_CD_CONFIG = 10256;
		public const ushort FUNCTION_CD_CONFIG_CONFIG_ITEM = 10257;
		public const ushort FUNCTION_CONFIG = 10258;
		public const ushort FUNCTION_CONFIG_CONFIG_ITEM = 10259;
		public const ushort HEIRLOOM_ITEM_LEVEL_TEMPLATE = 10327;
		public const ushort HEIRLOOM_ITEM_LEVEL_TEMPLATE_CONFIG_ITEM = 10328;
		public const ushort LEVEL_FC_MATCH_TEMPLATE = 10355;
		public const ushort LITTLE_CHARGE_TEMPLATE = 10363;
		public const ushort OPERATION_SHOW_TEMPLATE = 10470;
		public const ushort PET_COMBAT_POWER_RATE_TEMPLATE = 10486;
		public const ushort PET_COMBINE_SKILL_BONUS_TEMPLATE = 10487;
		public const ushort PET_COMBINE_SKILL_BONUS_TEMPLATE_CONFIG_ITEM = 10488;
		public const ushort SKILL_BONUS_TEMPLATE = 10630;
		public const ushort SPELL_SKILL_BONUS_TEMPLATE = 10672;
		public const ushort SPELL_SKILL_BONUS_TEMPLATE_CONFIG_ITEM = 10673;
		/// <summary>
		/// The largest value here, 10687, sits well inside the ushort limit of 65535.
		/// </summary>
		public const ushort STAT_RATE_TEMPLATE = 10687;
	}
}
