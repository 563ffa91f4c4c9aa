/*
 * Casts the bean to SyncPetInfo, which throws on other types, and forwards it to
 * NetSend.Handle_SyncPetInfo.
 */
namespace LanraRel.Handler
{
	public class SyncPetInfoHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncPetInfo bean = (LanraRel.Bean.SyncPetInfo)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncPetInfo(bean);
		}
	}
}
