/*
 * Casts the bean to DeleteRoleRe, throwing on other types, and forwards it to Handle_DeleteRoleRe.
 */
namespace LanraRel.Handler
{
	public class DeleteRoleReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.DeleteRoleRe bean = (LanraRel.Bean.DeleteRoleRe)_arg_;
			Client.Game.Instance.NetSend.Handle_DeleteRoleRe(bean);
		}
	}
}
