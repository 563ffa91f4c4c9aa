namespace Client
{
	/// <summary>
	/// None is 0, and Fashion is 5, the last kind the item templates use. EquipItem, Item and
	/// SPECIAL, which some callers compare with, are fixed by no code or data and take the next
	/// numbers, 6 to 8; so do WEAPON and MATERIAL, 9 and 10.
	/// </summary>
	public enum StockItemType
	{
		None,
		Equip,
		Props,
		Misc,
		Map,
		Fashion,
		EquipItem,
		Item,
		SPECIAL,
		WEAPON,
		MATERIAL
	}
}
