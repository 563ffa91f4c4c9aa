/*
 * Casts the incoming message to UpgradeGradationRe and forwards it to the game's NetSend handler;
 * other message types fail the cast.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Handler
{
	public class UpgradeGradationReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			UpgradeGradationRe b = (UpgradeGradationRe)_arg_;
			Client.Game.Instance.NetSend.Handle_UpgradeGradationRe(b);
		}
	}
}
