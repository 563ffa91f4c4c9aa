/*
 * Gadget contract: an IAnimImplement with a readable and writable int State.
 */
namespace Anim
{
	public interface IAnimGadget : IAnimImplement
	{
		int State
		{
			get;
			set;
		}
	}
}
