namespace Anim
{
	/// <summary>
	/// Values run 0 to 2 in declared order, and Never is the default; the names callers use
	/// beside them take the next numbers.
	/// </summary>
	public enum AnimSkipType
	{
		Never,
		Once,
		Always,
		Allow,
		Forbidden,
		FirstPlay,
		PlayOnce,
		DEFAULT_CLOSE,
		NOT_SKIP,
		USER_DEFINE_SKIP
	}
}
