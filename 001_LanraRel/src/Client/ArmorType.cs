/*
 * Armor slot kinds, from None as 0 to FashionBack as 13.
 */
namespace Client
{
	public enum ArmorType
	{
		None,
		Helmet,
		Gloves,
		Armor,
		Belt,
		Boots,
		Necklace,
		Ring,
		Trinket,
		PetCollar,
		PetTag,
		FashionHead,
		FashionDress,
		FashionBack
	}
}
