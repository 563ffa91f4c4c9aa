/*
 * Recipe item categories with fixed values; WeaponAndArmor is its own value 5.
 */
namespace Metadata
{
	public enum RecipeItemType : int
	{
		None = 0,
		Weapon = 1,
		Armor = 2,
		Props = 3,
		Misc = 4,
		WeaponAndArmor = 5
	}
}
