/*
 * Casts the bean to GetSystemTimeRe, which throws on any other type, and passes it to
 * NetSend.Handle_GetSystemTimeRe.
 */
namespace LanraRel.Handler
{
	public class GetSystemTimeReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.GetSystemTimeRe bean = (LanraRel.Bean.GetSystemTimeRe)_arg_;
			Client.Game.Instance.NetSend.Handle_GetSystemTimeRe(bean);
		}
	}
}
