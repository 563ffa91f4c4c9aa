namespace Client
{
	/// <summary>
	/// Invalid is the default 0, and the three elements are 1 to 3; the names callers use
	/// beside them take the next numbers.
	/// </summary>
	public enum ElementType
	{
		Invalid,
		IceElement,
		FireElement,
		ThunderElement,
		Ice,
		Fire,
		Thunder,
		LIGHTY
	}
}
