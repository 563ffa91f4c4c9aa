/*
 * Casts the bean to EquipNewEnchantRe, throwing on other types, then passes it to
 * Handle_EquipNewEnchantRe.
 */
namespace LanraRel.Handler
{
	public class EquipNewEnchantReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.EquipNewEnchantRe bean = (LanraRel.Bean.EquipNewEnchantRe)_arg_;
			Client.Game.Instance.NetSend.Handle_EquipNewEnchantRe(bean);
		}
	}
}
