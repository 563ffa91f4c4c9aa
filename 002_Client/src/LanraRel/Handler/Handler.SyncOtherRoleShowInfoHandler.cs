/*
 * Casts the bean to SyncOtherRoleShowInfo, which throws on any other type, and hands it to
 * NetSend.Handle_SyncOtherRoleShowInfo; the manager is unused.
 */
namespace LanraRel.Handler
{
	public class SyncOtherRoleShowInfoHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncOtherRoleShowInfo bean = (LanraRel.Bean.SyncOtherRoleShowInfo)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncOtherRoleShowInfo(bean);
		}
	}
}
