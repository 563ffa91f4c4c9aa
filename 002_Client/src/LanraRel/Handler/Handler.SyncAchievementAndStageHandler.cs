/*
 * Casts the bean to SyncAchievementAndStage, which throws on any other type, and hands it to
 * NetSend.Handle_SyncAchievementAndStage; the manager is unused.
 */
namespace LanraRel.Handler
{
	public class SyncAchievementAndStageHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.SyncAchievementAndStage bean = (LanraRel.Bean.SyncAchievementAndStage)_arg_;
			Client.Game.Instance.NetSend.Handle_SyncAchievementAndStage(bean);
		}
	}
}
