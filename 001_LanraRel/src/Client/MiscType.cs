/*
 * Misc item kinds with fixed values that leave gaps: 0, 1, 2, 4 and 10.
 */
namespace Client
{
	public enum MiscType
	{
		None,
		AdvancedMaterial,
		SpellCrystal,
		GeneralPetPieces = 4,
		GamblingShopRune = 10
	}
}
