/*
 * Casts the bean to SyncRoleBag, which throws on other types, and forwards it to
 * NetSend.Handle_SyncRoleBag.
 */
namespace LanraRel.Handler
{
	public class SyncRoleBagHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleBag bean = (LanraRel.Bean.SyncRoleBag)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleBag(bean);
		}
	}
}
