namespace Client
{
	/// <summary>
	/// None is 0, so an unset gender is neither Male nor Female.
	/// </summary>
	public enum GenderType
	{
		None,
		Male,
		Female
	}
}
