namespace Client
{
	/// <summary>
	/// None is 0, and Fashion is 5, the last value.
	/// </summary>
	public enum StockItemType
	{
		None,
		Equip,
		Props,
		Misc,
		Map,
		Fashion
	}
}
