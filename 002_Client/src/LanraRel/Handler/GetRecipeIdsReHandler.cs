/*
 * Casts the bean to GetRecipeIdsRe, which throws on any other type, then forwards it to NetSend.
 */
namespace LanraRel.Handler
{
	public class GetRecipeIdsReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.GetRecipeIdsRe bean = (LanraRel.Bean.GetRecipeIdsRe)_arg_;
			Client.Game.Instance.NetSend.Handle_GetRecipeIdsRe(bean);
		}
	}
}
