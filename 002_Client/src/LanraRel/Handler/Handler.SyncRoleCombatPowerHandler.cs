/*
 * Casts the bean to SyncRoleCombatPower, which throws on any other type, and hands it to
 * NetSend.Handle_SyncRoleCombatPower; the manager is unused.
 */
namespace LanraRel.Handler
{
	public class SyncRoleCombatPowerHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleCombatPower bean = (LanraRel.Bean.SyncRoleCombatPower)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleCombatPower(bean);
		}
	}
}
