namespace Client
{
	/// <summary>
	/// None is the default, Armor is 1 and Weapon is 2. WrapArmor and WrapWpn are the same
	/// numbers, which the stat code reads as armor (1) and weapon (2).
	/// </summary>
	public enum EquipType
	{
		None,
		Armor,
		Weapon,
		WrapArmor = 1,
		WrapWpn = 2
	}
}
