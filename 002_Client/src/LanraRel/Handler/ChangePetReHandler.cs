/*
 * Casts the bean to ChangePetRe and hands it to Handle_ChangePetRe. A bean of another type makes
 * the cast throw.
 */
namespace LanraRel.Handler
{
	public class ChangePetReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
            var result = (Bean.ChangePetRe)_arg_;

            Client.Game.Instance.NetSend.Handle_ChangePetRe(result);
		}
	}
}
