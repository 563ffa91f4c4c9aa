using Client;

namespace Metadata
{
	/// <summary>
	/// The stat types CombatRatingTemplate2 converts with their own curve: critical rating
	/// saturates at CombatRatingConfig.c, armour at 1.
	/// </summary>
	public enum COMBAT_RATING_TYPE
	{
		COMBAT_RATING_TYPE_AVOID = EquipStatType.ArmorPoint,
		COMBAT_RATING_TYPE_CRITICAL_LEVEL = EquipStatType.CriticalHitChanceRating,
	}
}
