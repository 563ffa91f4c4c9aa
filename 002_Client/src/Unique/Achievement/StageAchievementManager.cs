/*
 * Keeps a map from achievement id to live StageAchievement tasks. The protected _ActiveAchievement
 * creates each task on first request, and a subclass can override _CreateStageAchievement to build
 * a different kind of task. Tick forwards frame time to every task that is not yet completed, and
 * OnStageCompleteUpdateAchievements calls Finish on one task. The public queries read task state
 * by id and fall back to false or zero for ids that are not active. ClearAllAchievementTasks
 * destroys every task and empties the map. Both the constructor and the Instance setter are
 * protected, so only a subclass can build the manager and assign the singleton.
 */
using System;

namespace Unique.Achievement {

    public class StageAchievementManager : IDisposable, ITickable { 
        /// <summary>
        /// Keyed by descriptor.achievementID, so there is at most one task per id.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<int, StageAchievement> _activedAchievementTasks;

        protected StageAchievementManager() {
            this._activedAchievementTasks = new System.Collections.Generic.Dictionary<int, StageAchievement>();
        }

        public static StageAchievementManager Instance {
            get;
            protected set;
        }

        public void Dispose() {
        }

        /// <summary>
        /// A repeated id returns the existing task instead of replacing it, so its progress is
        /// kept. For example, two calls with id 5 return the same object, and
        /// _CreateStageAchievement runs only on the first call.
        /// </summary>
        protected StageAchievement _ActiveAchievement(StageAchievementDescriptor descriptor) {
            StageAchievement result = null;
            int id = descriptor.achievementID;
            if (!this._activedAchievementTasks.ContainsKey(id)) {
                result = this._CreateStageAchievement(descriptor);
                this._activedAchievementTasks[id] = result;
            } else {
                result = this._activedAchievementTasks[id];
            }
            return result;
        }

        /// <summary>
        /// Subclasses override this to return a specialised StageAchievement. The base version
        /// builds a plain one from the descriptor.
        /// </summary>
        protected virtual StageAchievement _CreateStageAchievement(StageAchievementDescriptor descriptor) {
            return new StageAchievement(descriptor);
        }

        /// <summary>
        /// Returns null for an id that is not active, unlike the public queries, which return false
        /// or zero.
        /// </summary>
        protected StageAchievement _GetAchievement(int id) {
            StageAchievement ret = null;
            this._activedAchievementTasks.TryGetValue(id, out ret);
            return ret;
        }

        /// <summary>
        /// Destroy runs on each task before Clear, so every task is cleaned up before its reference
        /// is dropped.
        /// </summary>
        public void ClearAllAchievementTasks() {
            System.Collections.Generic.Dictionary<int, StageAchievement>.Enumerator iter = this._activedAchievementTasks.GetEnumerator();
            while (iter.MoveNext()) {
                StageAchievement task = iter.Current.Value;
                task.Destroy();
            }
            this._activedAchievementTasks.Clear();
        }

        /// <summary>
        /// Completed tasks are skipped. Tasks must not add or remove entries while this loop runs,
        /// because changing the dictionary invalidates the enumerator.
        /// </summary>
        public virtual void Tick(float deltaTime) {
            System.Collections.Generic.Dictionary<int, StageAchievement>.Enumerator iter = this._activedAchievementTasks.GetEnumerator();
            while (iter.MoveNext()) {
                StageAchievement task = iter.Current.Value;
                if (!task.IsCompleted)
                    task.Tick(deltaTime);
            }
        }

        /// <summary>
        /// An id that is not active is ignored silently.
        /// </summary>
        public void OnStageCompleteUpdateAchievements(int achievementID) {
            StageAchievement task;
            if (this._activedAchievementTasks.TryGetValue(achievementID, out task)) {
                task.Finish();
            }
        }

        public bool IsActive(int achievementID) {
            return this._activedAchievementTasks.ContainsKey(achievementID);
        }

        public bool IsCompleted(int achievementID) {
            StageAchievement task;
            return this._activedAchievementTasks.TryGetValue(achievementID, out task) && task.IsCompleted;
        }

        /// <summary>
        /// True only when the task is finished and completed, and either victory is not required or
        /// victory is true. For example, if IsRequireVictory is true and victory is false, the
        /// result is false even for a completed task.
        /// </summary>
        public bool IsCompletedWithVictory(int achievementID, bool victory) {
            StageAchievement task;
            if (this._activedAchievementTasks.TryGetValue(achievementID, out task)) {
                return task.IsFinished && task.IsCompleted && (!task.IsRequireVictory || victory);
            }
            return false;
        }

        public bool IsFinished(int achievementID) {
            StageAchievement task;
            return this._activedAchievementTasks.TryGetValue(achievementID, out task) && task.IsFinished;
        }

        /// <summary>
        /// Returns 0 for an id that is not active, which looks the same as zero progress. Use
        /// IsActive to tell the two cases apart.
        /// </summary>
        public float GetCurrent(int achievementID) {
            StageAchievement task;
            if (this._activedAchievementTasks.TryGetValue(achievementID, out task)) {
                return task.Current;
            }
            return 0.0f;
        }

        public float GetTotal(int achievementID) {
            StageAchievement task;
            if (this._activedAchievementTasks.TryGetValue(achievementID, out task)) {
                return task.Total;
            }
            return 0.0f;
        }

        public bool IsShowProgress(int achievementID) {
            StageAchievement task;
            return this._activedAchievementTasks.TryGetValue(achievementID, out task) && task.IsShowProgress;
        }

        /// <summary>
        /// Returns 0 for an id that is not active.
        /// </summary>
        public int WarningState(int achievementID) {
            StageAchievement task;
            if (this._activedAchievementTasks.TryGetValue(achievementID, out task)) {
                return task.WarningState;
            }
            return 0;
        }
    }
}
