/*
 * Marks the goal met while a named counter's latest value is above zero. The counter name is the
 * shared AI prefix followed by the descriptor's param, and only change events for that exact name
 * are looked at.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class AIAchievement : ClientSubAchievement
    {
        private string _counterName;
        private bool _completed = false;

        public AIAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            _counterName = string.Empty;
            _counterName = $"{GameStageManager.NamedCounter.AIAchievement_Prefix}{descriptor.param}";
        }

        public override void SyncCurrent()
        {
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.NamedCounterChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            var evt = args as Client.GameEvent.NamedCounterChangedEvent;
            if (evt.CounterName == _counterName)
            {
                // The flag is recomputed on every change, so a counter that drops back to zero or
                // below clears completion again.
                _completed = evt.NewCount > 0;
            }
        }

        public override bool IsCompleted => _completed;

        public override string ToString()
        {
            return $"type[{GetType().Name}],complete[{IsCompleted}],counterName[{_counterName}]";
        }
    }
}
