/*
 * Stage contract: an IAnimImplement with SwitchTo, the same shape as IAnimScene.
 */
namespace Anim
{
	public interface IAnimStage : IAnimImplement
	{
		void SwitchTo();
	}
}
