/*
 * Casts the bean to SyncRoleAppearance, which throws on any other type, and passes it to
 * NetSend.Handle_SyncRoleAppearance.
 */
namespace LanraRel.Handler
{
	public class SyncRoleAppearanceHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleAppearance bean = (LanraRel.Bean.SyncRoleAppearance)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleAppearance(bean);
		}
	}
}
