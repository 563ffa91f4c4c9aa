/*
 * Casts the bean to DecomposePetRe, throwing on other types, then passes it to
 * Handle_DecomposePetRe.
 */
namespace LanraRel.Handler
{
	public class DecomposePetReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.DecomposePetRe bean = (LanraRel.Bean.DecomposePetRe)_arg_;
			Client.Game.Instance.NetSend.Handle_DecomposePetRe(bean);
		}
	}
}
