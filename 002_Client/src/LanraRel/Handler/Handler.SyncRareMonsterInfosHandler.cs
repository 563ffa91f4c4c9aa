/*
 * Casts the bean to SyncRareMonsterInfos and forwards it to GameStageUnitManager.Instance rather
 * than to NetSend; other types throw.
 */
namespace LanraRel.Handler
{
	public class SyncRareMonsterInfosHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncRareMonsterInfos bean = (LanraRel.Bean.SyncRareMonsterInfos)_arg_;
			Client.GameStageUnitManager.Instance.Handle_SyncRareMonsterInfos(bean);
		}
	}
}
