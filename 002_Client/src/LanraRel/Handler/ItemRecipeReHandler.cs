/*
 * Casts the received bean to ItemRecipeRe and passes it to NetSend.Handle_ItemRecipeRe.
 */
namespace LanraRel.Handler
{
	public class ItemRecipeReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.ItemRecipeRe bean = (LanraRel.Bean.ItemRecipeRe)_arg_;
			Client.Game.Instance.NetSend.Handle_ItemRecipeRe(bean);
		}
	}
}
