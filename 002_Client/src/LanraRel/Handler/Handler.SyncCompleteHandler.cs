/*
 * Casts the bean to SyncComplete, which throws on any other type, and passes it to
 * NetSend.Handle_ServerSyncComplete.
 */
namespace LanraRel.Handler
{
	public class SyncCompleteHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncComplete bean = (LanraRel.Bean.SyncComplete)_arg_;
			Client.Game.Instance.NetSend.Handle_ServerSyncComplete(bean);
		}
	}
}
