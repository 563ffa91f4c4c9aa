/*
 * Casts the bean to EatFishRe, throwing on other types, and forwards it to Handle_EatFishRe.
 */
namespace LanraRel.Handler
{
	public class EatFishReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.EatFishRe bean = (LanraRel.Bean.EatFishRe)_arg_;
			Client.Game.Instance.NetSend.Handle_EatFishRe(bean);
		}
	}
}
