namespace Client
{
	/// <summary>
	/// Tiers rise with value, from Low at 0 to Ultra at 3; the names after Ultra take the next numbers.
	/// </summary>
	public enum HWLevel
	{
		Low,
		Medium,
		High,
		Ultra,
		MID,
		GREAT,
		FANTASY,
		MIDDLE_LOW
	}
}
