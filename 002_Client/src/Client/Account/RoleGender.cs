namespace Client.Account
{
	/// <summary>
	/// Gender
	/// </summary>
	public enum RoleGender
	{
		/// <summary>
		/// Zero is the unset value, so a default-initialised field reads as None rather than a
		/// gender.
		/// </summary>
		None = 0,
		Male = 1,
		Female = 2,
	};
}
