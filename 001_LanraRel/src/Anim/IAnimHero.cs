namespace Anim
{
	/// <summary>
	/// Implementation behind an AnimHero; adds nothing to the character contract.
	/// </summary>
	public interface IAnimHero : IAnimCharacter, IAnimImplement
	{
	}
}
