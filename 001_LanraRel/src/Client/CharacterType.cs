using Lua;
namespace Client
{
	/// <summary>
	/// None is 0, so an unset value is neither Player nor Pet. Avatar is the player's own figure,
	/// the same number as Player: PetConstellationHelper reads its Avatar branch as the player's
	/// stats, and its callers pass Player.
	/// </summary>
	[Wrappable]
	public enum CharacterType
	{
		None = 0,
		Player,
		Pet,
		Avatar = Player
	}
}
