namespace Client
{
	/// <summary>
	/// Count is 16, one past FashionWeapon.
	/// </summary>
	public enum EquipLocation
	{
		None,
		Helmet,
		Necklace,
		Armor,
		Gloves,
		Belt,
		Boots,
		Ring,
		Trinket,
		Weapon,
		PetCollar,
		PetTag,
		FashionHead,
		FashionDress,
		FashionBack,
		FashionWeapon,
		Count
	}
}
