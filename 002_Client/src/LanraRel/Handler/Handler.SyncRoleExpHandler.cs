/*
 * Casts the bean to SyncRoleExp, which throws on other types, and forwards it to
 * NetSend.Handle_SyncRoleExp.
 */
namespace LanraRel.Handler
{
	public class SyncRoleExpHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleExp bean = (LanraRel.Bean.SyncRoleExp)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleExp(bean);
		}
	}
}
