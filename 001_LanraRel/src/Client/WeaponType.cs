namespace Client
{
	/// <summary>
	/// Count is 19, one past Chakram at 18.
	/// </summary>
	public enum WeaponType
	{
		None,
		SwordShield,
		AxeShield,
		HammerShield,
		GreatSword,
		GreatAxe,
		GreatHammer,
		Gunblade,
		Katar,
		Bombglove,
		Polearm,
		Wand,
		Staff,
		Bow,
		Crossbow,
		Shotgun,
		Cannon,
		FashionWeapon,
		Chakram,
		Count
	}
}
