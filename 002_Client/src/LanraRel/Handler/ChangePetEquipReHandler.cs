/*
 * Casts the bean to ChangePetEquipRe and hands it to Handle_ChangePetEquipRe. A bean of another
 * type makes the cast throw.
 */
namespace LanraRel.Handler
{
	public class ChangePetEquipReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			var result = (Bean.ChangePetEquipRe)_arg_;

            Client.Game.Instance.NetSend.Handle_ChangePetEquipRe(result);
		}
	}
}
