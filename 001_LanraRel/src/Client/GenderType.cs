namespace Client
{
	/// <summary>
	/// None is 0, so an unset gender is neither Male nor Female; BOY, which
	/// callers name beside them, takes the next number.
	/// </summary>
	public enum GenderType
	{
		None,
		Male,
		Female,
		Invalid,
		BOY
	}
}
