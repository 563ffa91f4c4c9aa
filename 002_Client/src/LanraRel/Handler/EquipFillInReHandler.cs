/*
 * Casts the bean to EquipFillInRe, throwing on other types, then passes it to
 * Handle_EquipFillInRe.
 */
namespace LanraRel.Handler
{
	public class EquipFillInReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.EquipFillInRe bean = (LanraRel.Bean.EquipFillInRe)_arg_;
			Client.Game.Instance.NetSend.Handle_EquipFillInRe(bean);
		}
	}
}
