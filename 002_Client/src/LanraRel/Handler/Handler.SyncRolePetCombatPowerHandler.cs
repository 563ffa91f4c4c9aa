/*
 * Casts the bean to SyncRolePetCombatPower, which throws on any other type, and hands it to
 * NetSend.Handle_SyncRolePetCombatPower; the manager is unused.
 */
namespace LanraRel.Handler
{
	public class SyncRolePetCombatPowerHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRolePetCombatPower bean = (LanraRel.Bean.SyncRolePetCombatPower)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRolePetCombatPower(bean);
		}
	}
}
