namespace Metadata
{
	public enum PetShowLevel
	{
		/// <summary>
		/// Default member, value 0, so an unset PetShowLevel field reads as Never.
		/// </summary>
		Never,
		Noce,
		Always,
		/// <summary>
		/// The show levels UIGetPetManager switches on. No data fixes their numbers, so they
		/// take the next free ones after Always.
		/// </summary>
		Ignore,
		FirstGet,
		AlwaysGet
	}
}
