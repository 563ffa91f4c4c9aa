/*
 * Casts the received bean to KickRole and passes it to NetSend.Handle_KickRoleRe.
 */
namespace LanraRel.Handler
{
	public class KickRoleHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.KickRole bean = (LanraRel.Bean.KickRole)_arg_;
			Client.Game.Instance.NetSend.Handle_KickRoleRe(bean);
		}
	}
}
