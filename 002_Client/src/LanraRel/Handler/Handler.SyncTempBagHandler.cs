/*
 * Casts the bean to SyncTempBag, which throws on other types, and forwards it to
 * NetSend.Handle_SyncTempBag.
 */
namespace LanraRel.Handler
{
	public class SyncTempBagHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncTempBag bean = (LanraRel.Bean.SyncTempBag)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncTempBag(bean);
		}
	}
}
