using Lua;
namespace Client
{
	/// <summary>
	/// Bit flags with Emberblade at 1; All is 15, every career bit set.
	/// </summary>
	[Wrappable]
	public enum CareerType
	{
		None,
		Emberblade,
		Kitsune = 2,
		Engineer = 4,
		Doll = 8,
		All = 15
	}
}
