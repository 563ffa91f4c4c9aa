/*
 * Receives this reply message and ignores it, reading neither the manager nor the message.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Handler
{
	public class UpgradeGuildSkillsReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
