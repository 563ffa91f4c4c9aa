/*
 * Names the ushort type number of each metadata class as a compile-time constant. Entries run in
 * name order rather than number order, and no two constants share a value.
 */
namespace Unique.IO
{
	/// <summary>
	/// Metadata type numbers, the same numbers each class returns from GetMetadataType.
	/// </summary>
	public static class MetaDataTableType
	{
		/// <summary>
		/// Being const, each value is copied into the code that uses it when that code is compiled,
		/// so renumbering an entry needs every user rebuilt.
		/// </summary>
		public const ushort EquipmentLocationInfo = 10223;
		/// <summary>
		/// This is lower than the entry above it because the list follows names. Check every value
		/// before choosing a free number, rather than taking the last one plus one.
		/// </summary>
		public const ushort EquipmentLocationRatioConfig = 10222;
		public const ushort EquipmentRecastGradesConfig = 10224;
		public const ushort ExpConfig = 10233;
		public const ushort ExpeditionDataTemplate = 10241;
		public const ushort ExpeditionPlayerBaseStatTemplate = 10243;
		public const ushort FashionLocationLevelUpStat = 10248;
		public const ushort FashionLocationLevelUpTemplate = 10247;
		public const ushort GodStoneEnchantingGradesConfig = 10280;
		public const ushort GodStoneGradationGradesConfig = 10281;
		/// <summary>
		/// Each Config and ConfigItem pair here and below takes consecutive numbers; for example,
		/// 10282 follows 10281.
		/// </summary>
		public const ushort GodStoneGradationGradesConfigItem = 10282;
		public const ushort GodStoneLevelGradesConfig = 10283;
		public const ushort GodStoneLevelGradesConfigItem = 10284;
		public const ushort GrowUpConfig = 10299;
		public const ushort GrowUpConfigItem = 10300;
		public const ushort JewelLevelGradesConfig = 10347;
		public const ushort JewelLevelGradesConfigItem = 10348;
		/// <summary>
		/// One above ExpConfig (10233, 10234), though listed far from it.
		/// </summary>
		public const ushort LevelLimitItem = 10234;
		public const ushort LevelStat = 10552;
		public const ushort MapWorkshopConfig = 10398;
		public const ushort MapWorkshopDataItem = 10399;
		public const ushort MapWorkshopMulTemplate = 10400;
		public const ushort MapWorkshopMulitDifficulty = 10401;
		public const ushort MapWorkshopMulitMapWorkshopMultiItem = 10402;
		public const ushort PetGradationGradesConfig = 10500;
		public const ushort PetGradationGradesConfigItem = 10501;
		public const ushort PetLevelGradesConfig = 10504;
		public const ushort PetLevelGradesConfigItem = 10505;
		public const ushort PetStarLevelGradesConfig = 10521;
		public const ushort PetStarLevelGradesConfigItem = 10522;
		public const ushort PlayerLevelPetCombatPowerRate = 10547;
		public const ushort PlayerTemplate = 10551;
		public const ushort SkillLevelGradesConfig = 10642;
		public const ushort SkillLevelGradesConfigItem = 10643;
		public const ushort SpellBookStarLevelGradesConfig = 10668;
		public const ushort SpellBookStarLevelGradesConfigItem = 10669;
		/// <summary>
		/// Follows LevelStat 10552 and PlayerTemplate 10551; every value here fits within a
		/// ushort's 0 to 65535.
		/// </summary>
		public const ushort Stat = 10553;
	}
}
