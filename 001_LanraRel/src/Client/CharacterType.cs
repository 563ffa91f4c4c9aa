using Lua;
namespace Client
{
	/// <summary>
	/// None is 0, so an unset value is neither Player nor Pet.
	/// </summary>
	[Wrappable]
	public enum CharacterType
	{
		None = 0,
		Player,
		Pet
	}
}
