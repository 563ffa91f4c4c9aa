/*
 * Monster contract: a character that can also be made to kill itself.
 */
namespace Anim
{
	public interface IAnimMonster : IAnimCharacter, IAnimImplement
	{
		void DoSuicide();
	}
}
