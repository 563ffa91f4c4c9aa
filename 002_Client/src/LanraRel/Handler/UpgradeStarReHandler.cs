/*
 * Casts the incoming message to UpgradeStarRe and forwards it to the game's NetSend handler; other
 * types fail the cast.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Handler
{
	public class UpgradeStarReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			UpgradeStarRe b = (UpgradeStarRe)_arg_;
			Client.Game.Instance.NetSend.Handle_UpgradeStarRe(b);
		}
	}
}
