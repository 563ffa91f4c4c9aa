/*
 * Abstract sub-achievement: subscribe, unsubscribe, sync current progress, report completion.
 */
namespace Unique.Achievement {
    public abstract class SubAchievement { 
        public abstract void SyncCurrent();

        public abstract void Subscribe();

        public abstract void Unsubscribe();

        public abstract bool IsCompleted {
            get;
        }
    }
}
