/*
 * Casts the incoming message to UserLoginRe and forwards it to the game's NetSend handler,
 * unchanged.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Handler
{
	public class UserLoginReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			UserLoginRe b = (UserLoginRe)_arg_;
			Client.Game.Instance.NetSend.Handle_UserLoginRe(b);
		}
	}
}
