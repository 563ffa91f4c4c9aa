/*
 * Casts the bean to EquipMergeRe, throwing on other types, and forwards it to Handle_EquipMergeRe.
 */
namespace LanraRel.Handler
{
	public class EquipMergeReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.EquipMergeRe bean = (LanraRel.Bean.EquipMergeRe)_arg_;
			Client.Game.Instance.NetSend.Handle_EquipMergeRe(bean);
		}
	}
}
