/*
 * Casts the bean to ChangedRoleEquip and hands it to Handle_ChangedRoleEquip. A bean of another
 * type makes the cast throw.
 */
namespace LanraRel.Handler
{
	public class ChangedRoleEquipHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			var result = (Bean.ChangedRoleEquip)_arg_;

            Client.Game.Instance.NetSend.Handle_ChangedRoleEquip(result);
		}
	}
}
