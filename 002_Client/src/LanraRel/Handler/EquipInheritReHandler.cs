/*
 * Casts the bean to EquipInheritRe, throwing on other types, then passes it to
 * Handle_EquipInheritRe.
 */
namespace LanraRel.Handler
{
	public class EquipInheritReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.EquipInheritRe bean = (LanraRel.Bean.EquipInheritRe)_arg_;
			Client.Game.Instance.NetSend.Handle_EquipInheritRe(bean);
		}
	}
}
