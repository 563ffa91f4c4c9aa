/*
 * Scene contract: an IAnimImplement that can be switched to.
 */
namespace Anim
{
	public interface IAnimScene : IAnimImplement
	{
		void SwitchTo();
	}
}
