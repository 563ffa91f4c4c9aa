namespace Client
{
	/// <summary>
	/// Tiers rise with value, from Low at 0 to Ultra at 3.
	/// </summary>
	public enum HWLevel
	{
		Low,
		Medium,
		High,
		Ultra
	}
}
