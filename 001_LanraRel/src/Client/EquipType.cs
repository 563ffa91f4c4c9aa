namespace Client
{
	/// <summary>
	/// None is the default, Armor is 1 and Weapon is 2.
	/// </summary>
	public enum EquipType
	{
		None,
		Armor,
		Weapon
	}
}
