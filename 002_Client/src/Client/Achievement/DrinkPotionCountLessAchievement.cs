/*
 * Is met while the number of potions drunk stays below a limit taken from the descriptor's param.
 * Each DrinkPotion event adds one, and SyncCurrent resets the count to zero.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class DrinkPotionCountLessAchievement : ClientSubAchievement
    {
        private float _current;
        private float _total;
        public DrinkPotionCountLessAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            _total = descriptor.param;
        }

        public override void SyncCurrent()
        {
            _current = 0f;
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.DrinkPotion,_OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            _current++;
        }

        /// <summary>
        /// Example: with a limit of 3, two potions leave it completed (2 &lt; 3) and a third fails
        /// it. A limit of 0 can never be met.
        /// </summary>
        public override bool IsCompleted => _current < _total;

        public override string ToString()
        {
            return
                $"type:{GetType().Name}, completed:{IsCompleted}, current:{_current}, total:{_total}";
        }
    }
}
