/*
 * Casts the bean to CreateRoleRe and hands it to Handle_CreateRoleRe. A bean of another type makes
 * the cast throw.
 */
namespace LanraRel.Handler
{
	public class CreateRoleReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
            var result = (Bean.CreateRoleRe)_arg_;

            Client.Game.Instance.NetSend.Handle_CreateRoleRe(result);
		}
	}
}
