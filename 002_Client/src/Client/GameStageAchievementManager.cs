/*
 * GameStageAchievementManager registers itself as StageAchievementManager.Instance when
 * constructed, and its own Instance property casts that back to this type. It hands out
 * achievements from the base class wrapped in WeakReference objects, so holders of the result do
 * not keep the achievement alive. GameStageAchievementUtility is a static facade that forwards
 * each query to that registered instance. A GameStageAchievementManager must therefore be
 * constructed before any utility method is called.
 */
using System;
using Lua;
using UnityEngine;
using Unique;
using Unique.Achievement;
using Unique.UIEngine;
using Client.UI;
using Client.UI.Controller;
using Client.Achievement;

namespace Client
{
    public class GameStageAchievementManager : ClientStageAchievementManager
    {
        public GameStageAchievementManager()
        {
            StageAchievementManager.Instance = this;
        }

        /// <summary>
        /// Wraps whatever the base _ActiveAchievement returns; callers must check IsAlive or Target
        /// before use, because the object may be collected once the manager drops it.
        /// </summary>
        public System.WeakReference ActiveAchievement(int achievementTemplateID)
        {
            var achivement = _ActiveAchievement(achievementTemplateID);
            return new System.WeakReference(achivement);
        }

        public System.WeakReference GetAchievement(int achievementTemplateID)
        {
            var achivement = _GetAchievement(achievementTemplateID);
            return new System.WeakReference(achivement);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        /// <summary>
        /// Yields null when the registered StageAchievementManager is some other subclass or none
        /// has been constructed yet.
        /// </summary>
        public static GameStageAchievementManager Instance
        {
            get
            {
                return StageAchievementManager.Instance as GameStageAchievementManager;
            }
        }
    }

    [Wrappable]
    public static class GameStageAchievementUtility
    {
        public static bool IsCompleted(int achievementID)
        {
            return GameStageAchievementManager.Instance.IsCompleted(achievementID);
        }

        public static bool IsFinished(int achievementID)
        {
            return GameStageAchievementManager.Instance.IsFinished(achievementID);
        }

        public static int WaringState(int achievementID)
        {
            return GameStageAchievementManager.Instance.WarningState(achievementID);
        }

        public static bool IsShowProgress(int achievementID)
        {
            return GameStageAchievementManager.Instance.IsShowProgress(achievementID);
        }

        public static float GetTotal(int achievementID)
        {
            return GameStageAchievementManager.Instance.GetTotal(achievementID);
        }

        public static float GetCurrent(int achievementID)
        {
            return GameStageAchievementManager.Instance.GetCurrent(achievementID);
        }
    }
}
