namespace LanraRel
{
	/// <summary>
	/// Wire kinds in the low two bits of a field header: number, length-prefixed bytes, nested bean,
	/// and the extended form whose next byte names a list, map or float.
	/// </summary>
	public enum Marshal2
	{
		ENUM_NUMBER = 0,
		ENUM_BYTES = 1,
		ENUM_BEAN = 2,
		ENUM_VECTOR = 3,
	}
}
