namespace Anim
{
	/// <summary>
	/// Values run 0 to 2 in declared order, and Never is the default.
	/// </summary>
	public enum AnimSkipType
	{
		Never,
		Once,
		Always
	}
}
