namespace Anim
{
	/// <summary>
	/// Implementation behind an AnimNPC; adds nothing to the character contract.
	/// </summary>
	public interface IAnimNPC : IAnimCharacter, IAnimImplement
	{
	}
}
