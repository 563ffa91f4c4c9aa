/*
 * Takes the bean for this message and does nothing with it.
 */
namespace LanraRel.Handler
{
	public class ConfirmPIndexHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
