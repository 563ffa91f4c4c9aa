/*
 * Casts the bean to SyncRoleRMB, which throws on other types, and forwards it to
 * NetSend.Handle_SyncRoleRMB.
 */
namespace LanraRel.Handler
{
	public class SyncRoleRMBHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleRMB bean = (LanraRel.Bean.SyncRoleRMB)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleRMB(bean);
		}
	}
}
