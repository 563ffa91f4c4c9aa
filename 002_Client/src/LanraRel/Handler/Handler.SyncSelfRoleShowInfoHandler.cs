/*
 * Casts the bean to SyncSelfRoleShowInfo, which throws on any other type, and hands it to
 * NetSend.Handle_SyncSelfRoleShowInfo; the manager is unused.
 */
namespace LanraRel.Handler
{
	public class SyncSelfRoleShowInfoHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncSelfRoleShowInfo bean = (LanraRel.Bean.SyncSelfRoleShowInfo)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncSelfRoleShowInfo(bean);
		}
	}
}
