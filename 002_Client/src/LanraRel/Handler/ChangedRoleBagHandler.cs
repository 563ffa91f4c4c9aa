/*
 * Casts the bean to ChangedRoleBag and hands it to Handle_ChangedRoleBag. A bean of another type
 * makes the cast throw.
 */
namespace LanraRel.Handler
{
	public class ChangedRoleBagHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			var result = (Bean.ChangedRoleBag)_arg_;

            Client.Game.Instance.NetSend.Handle_ChangedRoleBag(result);
		}
	}
}
