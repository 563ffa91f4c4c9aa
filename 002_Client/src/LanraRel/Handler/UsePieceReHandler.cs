/*
 * Casts the incoming message to UsePieceRe and forwards it to the game's NetSend handler,
 * unchanged.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Handler
{
	public class UsePieceReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			UsePieceRe b = (UsePieceRe)_arg_;
			Client.Game.Instance.NetSend.Handle_UsePieceRe(b);
		}
	}
}
