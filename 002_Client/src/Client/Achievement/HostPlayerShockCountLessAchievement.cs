/*
 * Is met while the host player has been shocked fewer times than a limit taken from the
 * descriptor's param. HostPlayerShock events add to the count and SyncCurrent resets it to zero.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class HostPlayerShockCountLessAchievement : ClientSubAchievement
    {
        #region Field
        
        private readonly int _count;
        private int _current;
        
        #endregion
        
        #region Method
        
        public HostPlayerShockCountLessAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            _count = descriptor.param;
        }

        public override void SyncCurrent()
        {
            _current = 0;
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HostPlayerShock, _OnHostPlayerShock);
        }

        private void _OnHostPlayerShock(GameEventArgs args)
        {
            _current++;
        }

        /// <summary>
        /// Example: with a limit of 2, one shock keeps it met (1 &lt; 2) and a second fails it (2
        /// &lt; 2 is false). A limit of 0 is never met.
        /// </summary>
        public override bool IsCompleted => _current < _count;

        public override string ToString()
        {
            return
                $"type:{GetType().Name}, completed:{IsCompleted}, current:{_current}, count:{_count}";
        }
        
        #endregion
    }
}
