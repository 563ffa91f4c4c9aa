using Lua;
namespace Client
{
	/// <summary>
	/// Flat stats run 1 to 31, and percent variants add 1000 to their flat value, e.g.
	/// AttackPointPercent is 1003. Count is 1027, not a member count.
	/// </summary>
	[Wrappable]
	public enum EquipStatType
	{
		None = 0,
		MaxHealthPoint,
		MaxMagicPoint,
		AttackPoint,
		ArmorPoint,
		CriticalHitChance,
		CriticalHitDamage,
		BlockChance,
		BlockDamage,
		MoveSpeed,
		AttackSpeed,
		SkillCostRate,
		SkillCoolSpeed,
		RestoreHealth,
		RestoreMagic,
		AttackRestoreHealth,
		AttackRestoreMagic,
		DamageBonus,
		DamageReduction,
		CriticalHitChanceRating,
		CriticalHitDamageRating,
		BlockChanceRating,
		BlockDamageRating,
		AttackSpeedRating,
		SkillCostRateRating,
		SkillCoolSpeedRating,
		AttackPointRating,
		AttackRestoreHealthRate,
		AttackRestoreHealthRating,
		IceElement,
		FireElement,
		ThunderElement,
		MaxHealthPointPercent = 1001,
		AttackPointPercent = 1003,
		ArmorPointPercent,
		CriticalHitChanceRatingPercent = 1019,
		CriticalHitDamageRatingPercent,
		AttackSpeedRatingPercent = 1023,
		AttackPointRatingPercent = 1026,
		Count
	}
}
