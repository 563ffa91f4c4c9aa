namespace Client
{
	/// <summary>
	/// Count is 19, one past Chakram at 18; the weapons callers name after it take the
	/// next numbers.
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
		Count,
		Empty,
		Sword,
		TongueDart,
		Fan,
		RiceSpoon,
		TeaSpoon,
		TradItter,
		TradLotus,
		FingerDart,
		Axe,
		JingoGlove,
		DragonSword,
		StarSword,
		Banner,
		StarTongue,
		TeaSaucer,
		TeaCup,
		Throw
	}
}
