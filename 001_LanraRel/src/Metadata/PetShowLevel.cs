namespace Metadata
{
	public enum PetShowLevel
	{
		/// <summary>
		/// Default member, value 0, so an unset PetShowLevel field reads as Never.
		/// </summary>
		Never,
		Noce,
		Always
	}
}
