/*
 * Casts the bean to SyncRoleSpellBook, which throws on any other type, and passes it to
 * NetSend.Handle_SyncRoleSpellBook.
 */
namespace LanraRel.Handler
{
	public class SyncRoleSpellBookHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRoleSpellBook bean = (LanraRel.Bean.SyncRoleSpellBook)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncRoleSpellBook(bean);
		}
	}
}
