/*
 * Casts the bean to SyncRoleGold, which throws on other types, and forwards it to
 * NetSend.Handle_SyncRoleGold.
 */
namespace LanraRel.Handler
{
	public class SyncRoleGoldHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleGold bean = (LanraRel.Bean.SyncRoleGold)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleGold(bean);
		}
	}
}
