namespace Client
{
	/// <summary>
	/// Count is 16, one past FashionWeapon. The locations after Count are not counted in it:
	/// PetCostume50 and PetComponet81 are 50 and 81 as their names say; the others take the next
	/// free numbers, 17 to 21.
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
		Count,
		Ride,
		Dragon,
		Phantom,
		EMERGY_STONE,
		MeleeWeapon,
		PetCostume50 = 50,
		PetComponet81 = 81,
		BODY,
		EQUIP_AMULET,
		EQUIP_BOOTS,
		FashionBody,
		Primary,
		FASHION_HAIR,
		FASHION_CLOTH,
		EquipLocationFashionStart,
		EquipLocationFashionLast,
		PetEquip1,
		PetEquip2,
		MainEnd,
		AdornmentEnd,
		MainMax,
		Costume1,
		Costume4,
		WeaponSkin,
		ClothSkin1
	}
}
