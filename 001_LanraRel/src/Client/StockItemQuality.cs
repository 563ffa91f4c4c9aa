namespace Client
{
	/// <summary>
	/// Ranks run from White at 1 to Red at 6, and Count is 7; Common and Purple, which callers
	/// name beside them, take the next numbers.
	/// </summary>
	public enum StockItemQuality
	{
		None,
		White,
		Green,
		Blue,
		Golden,
		Orange,
		Red,
		Count,
		Common,
		Purple
	}
}
