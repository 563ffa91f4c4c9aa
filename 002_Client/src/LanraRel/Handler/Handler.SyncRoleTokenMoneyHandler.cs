/*
 * Casts the bean to SyncRoleTokenMoney, which throws on any other type, and passes it to
 * NetSend.Handle_SyncRoleTokenMoney.
 */
namespace LanraRel.Handler
{
	public class SyncRoleTokenMoneyHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleTokenMoney bean = (LanraRel.Bean.SyncRoleTokenMoney)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleTokenMoney(bean);
		}
	}
}
