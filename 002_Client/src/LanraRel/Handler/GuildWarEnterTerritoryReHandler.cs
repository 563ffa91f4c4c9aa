/*
 * onProcess has an empty body, so the received bean is dropped.
 */
namespace LanraRel.Handler
{
	public class GuildWarEnterTerritoryReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
