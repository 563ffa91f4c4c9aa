/*
 * Props kinds; the values skip 11 and 17, so Fake is 13 and Title is 16.
 */
namespace Client
{
	public enum PropsType
	{
		None,
		Gift,
		Fish,
		Spell,
		Rune,
		Potion,
		Bomb,
		Revive,
		ResourceBundle,
		PetPieces,
		PetCard,
		GodStone = 12,
		Fake,
		EquipFrag,
		RenameCard,
		Title,
		Emblem = 18
	}
}
