/*
 * Casts the bean to SyncRolePetExp, which throws on any other type, and passes it to
 * NetSend.Handle_SyncRolePetExp.
 */
namespace LanraRel.Handler
{
	public class SyncRolePetExpHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRolePetExp bean = (LanraRel.Bean.SyncRolePetExp)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRolePetExp(bean);
		}
	}
}
