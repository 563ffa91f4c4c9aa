/*
 * Casts the bean to GetRandomNameRe, throwing on other types, then passes it to
 * Handle_GetRandomNameRe.
 */
namespace LanraRel.Handler
{
	public class GetRandomNameReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.GetRandomNameRe bean = (LanraRel.Bean.GetRandomNameRe)_arg_;
			Client.Game.Instance.NetSend.Handle_GetRandomNameRe(bean);
		}
	}
}
