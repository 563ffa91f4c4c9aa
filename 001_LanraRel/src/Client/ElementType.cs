namespace Client
{
	/// <summary>
	/// Invalid is the default 0, and the three elements are 1 to 3.
	/// </summary>
	public enum ElementType
	{
		Invalid,
		IceElement,
		FireElement,
		ThunderElement
	}
}
