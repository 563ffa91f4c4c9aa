/*
 * Is met once the host player encounters another player. The flag is set by the EncounterPlayer
 * event and cleared by SyncCurrent. The descriptor is not read.
 */
using Unique.Achievement;

namespace Client.Achievement
{
	internal class EncounterPlayerAchievement : ClientSubAchievement
	{
		private bool _isEncounterPlayer;
		public EncounterPlayerAchievement(StageSubAchievementDescriptor descriptor) : base()
		{
		}

		public override void SyncCurrent()
		{
			// After a reset, only an encounter that happens from now on counts.
			_isEncounterPlayer = false;
		}

		public override void Subscribe()
		{
			_SubscribeEvent(GameEvents.EncounterPlayer,_OnHandler);
		}

		private void _OnHandler(GameEventArgs args)
		{
			_isEncounterPlayer = true;
		}

		public override bool IsCompleted => _isEncounterPlayer;

		public override string ToString()
		{
			return
				$"type:{GetType().Name}, completed:{IsCompleted}, isEncounterPlayer{_isEncounterPlayer}";
		}
	}
}
