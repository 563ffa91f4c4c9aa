/*
 * Is met if the host player dies. The HostPlayerDead event sets the flag and SyncCurrent clears
 * it. The descriptor is not read.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class HostPlayerDeadAchievement : ClientSubAchievement
    {
        private bool _dead;
        public HostPlayerDeadAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
        }

        public override void SyncCurrent()
        {
            // Clearing the flag means only a death after the sync counts.
            _dead = false;
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HostPlayerDead, _OnHostPlayerDead);
        }

        private void _OnHostPlayerDead(GameEventArgs args)
        {
            _dead = true;
        }

        public override bool IsCompleted => _dead;
        public override string ToString()
        {
            return
                $"type:{GetType().Name}, completed:{IsCompleted}, dead:{_dead}";
        }
    }
}
