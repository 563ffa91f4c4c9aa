using System.Collections.Generic;

namespace Unique.Achievement
{
    /// <summary>
    /// An achievement of the current stage: its sub-achievements, built by the sub-achievement
    /// factory and subscribed to the game's events, are counted; it is completed when all of
    /// them are (or when forced). Finish fixes the result when the stage ends.
    /// </summary>
    public class StageAchievement
    {
        private readonly StageAchievementDescriptor _descriptor;
        private readonly List<SubAchievement> _subs = new List<SubAchievement>();
        private bool _finished;
        private bool _finishedCompleted;
        private bool _forced;

        public StageAchievement(StageAchievementDescriptor descriptor)
        {
            _descriptor = descriptor;
            StageSubAchievementDescriptor[] subDescriptors = descriptor.subAchievements ?? new StageSubAchievementDescriptor[0];
            for (int i = 0; i < subDescriptors.Length; ++i)
            {
                // An unknown sub-achievement type gives null from the factory and is left out.
                SubAchievement sub = StageSubAchievementFactory.Instance == null ? null : StageSubAchievementFactory.Instance.Create(subDescriptors[i]);
                if (sub != null)
                {
                    sub.Subscribe();
                    sub.SyncCurrent();
                    _subs.Add(sub);
                }
            }
        }

        public bool IsFinished { get { return _finished; } }
        public bool IsRequireVictory { get { return _descriptor.requireVictory; } }
        public bool IsShowProgress { get { return _descriptor.isShowProgress; } }

        public bool IsCompleted
        {
            get { return _forced || (_finished ? _finishedCompleted : Current >= Total); }
        }

        /// <summary>
        /// Number of sub-achievements completed, out of Total.
        /// </summary>
        public float Current
        {
            get
            {
                int count = 0;
                for (int i = 0; i < _subs.Count; ++i)
                {
                    if (_subs[i].IsCompleted)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }

        public float Total { get { return _subs.Count; } }

        /// <summary>
        /// 1 warns of success (completed, when the template warns at success), 2 of failure (not
        /// completed once finished, when it warns at fail), 0 for no warning.
        /// </summary>
        public int WarningState
        {
            get
            {
                if (_descriptor.warningAtSuccess && IsCompleted)
                {
                    return 1;
                }
                return _descriptor.warningAtFail && _finished && !IsCompleted ? 2 : 0;
            }
        }

        public void Tick(float deltaTime)
        {
            for (int i = 0; i < _subs.Count; ++i)
            {
                ITickableSubAchievement tickable = _subs[i] as ITickableSubAchievement;
                if (tickable != null)
                {
                    tickable.Tick(deltaTime);
                }
            }
        }

        /// <summary>
        /// The stage is over: the result is taken now and the sub-achievements stop listening.
        /// </summary>
        public void Finish()
        {
            if (_finished)
            {
                return;
            }
            _finishedCompleted = Current >= Total;
            _finished = true;
            _Unsubscribe();
        }

        public void ForceComplete()
        {
            _forced = true;
        }

        public void Destroy()
        {
            _Unsubscribe();
            _subs.Clear();
        }

        private void _Unsubscribe()
        {
            for (int i = 0; i < _subs.Count; ++i)
            {
                _subs[i].Unsubscribe();
            }
        }
    }
}
