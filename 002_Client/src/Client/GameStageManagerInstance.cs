/*
 * Static, Lua-wrappable entry points that forward stage operations to the GameStageManager and
 * SceneManager singletons and hold no state of their own. The path guide calls read the current
 * stage at call time and forward only when it implements IPathGuider; otherwise they do nothing.
 * The counter calls forward to the manager's named counters, using fixed keys from
 * GameStageManager.NamedCounter for the expedition and guild tower indexes. The main city
 * pathfinding setter also copies its value into a shared flag counter when the key has the
 * pathfinding prefix.
 */
using Unique.Stages;
using Unique.PathGuide;
using UnityEngine;

namespace Client
{
    [Lua.WrappableAttribute]
	public static class GameStageManagerInstance
	{
        public static void CurMonsterClear()
        {
            // The "is" pattern is false for a null stage, so with no current stage this call is
            // silently ignored, as in the other guide methods.
            var stage = GameStageManager.Instance.CurrentStage;
            if(stage is IPathGuider pathGuider)
            {
                pathGuider.CurMonsterClear ();
            }
        }

        public static void MonsterRefresh()
        {
            var stage = GameStageManager.Instance.CurrentStage;
            if(stage is IPathGuider pathGuider)
            {
                pathGuider.MonsterRefresh ();
            }
        }

        /// <summary>
        /// 显示引导线
        /// </summary>
        public static void ShowPathGuider()
        {
            var stage = GameStageManager.Instance.CurrentStage;
            if(stage is IPathGuider pathGuider)
            {
                pathGuider.ShowGuider ();
            }
        }

        /// <summary>
        /// 隐藏引导线
        /// </summary>
        public static void HidePathGuider()
        {
            var stage = GameStageManager.Instance.CurrentStage;
            if(stage is IPathGuider pathGuider)
            {
                pathGuider.HideGuider ();
            }
        }

        /// <summary>
        /// The callback is handed straight to the stage; when it runs and which position it
        /// receives depend on that stage's IPathGuider implementation.
        /// </summary>
        public static void NeedGuidePointAction(System.Action<Vector3> onAction)
        {
            var stage = GameStageManager.Instance.CurrentStage;
            if(stage is IPathGuider pathGuider)
            {
                pathGuider.NeedGuidePointAction (onAction);
            }
        }

        /// <summary>
        /// 重置引导器
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        public static void ResetTutorial(int param1, int param2)
        {
            GameStageManager.Instance.ResetTutorial(param1, param2);
        }

        /// <summary>
        /// 在当前副本设置指定计数器的值。副本关闭后计数器重置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetNamedCounter(string key, int value)
        {
            // Setting goes through ResetNamedCounter, the same call used by the fixed-key setters
            // below.
            GameStageManager.Instance.ResetNamedCounter (key, value);
        }

        /// <summary>
        /// 获得计数器的值
        /// </summary>
        /// <param name="key"></param>
        public static int GetNamedCounter(string key)
        {
            return GameStageManager.Instance.GetNamedCounter (key);
        }

        /// <summary>
        /// Uses the fixed ExpeditionStageIndex key, so callers need not know the key string.
        /// </summary>
        public static void SetExpeditionStageIndexNamedCounter(int value)
        {
            GameStageManager.Instance.ResetNamedCounter (GameStageManager.NamedCounter.ExpeditionStageIndex, value);
        }

        public static void SetGuildTowerNamedCounter(int value)
        {
            GameStageManager.Instance.ResetNamedCounter (GameStageManager.NamedCounter.GuildTowerStageIndex, value);
        }

        /// <summary>
        /// 设置主城自动寻路的计数器
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetMainCityPathfindingNamedCounter(string key, int value)
        {
            // The named counter is always written first; the shared IsAnyMainCityPathfinding
            // counter is written with the same value only when the key starts with
            // MainCityPathfindingKeyPrefix, and keys without it touch nothing else.
            GameStageManager.Instance.ResetNamedCounter (key, value);

            if(key.StartsWith(GameStageManager.NamedCounter.MainCityPathfindingKeyPrefix))
            {
                GameStageManager.Instance.ResetNamedCounter (GameStageManager.NamedCounter.IsAnyMainCityPathfinding, value);
            }
        }

        /// <summary>
        /// 当前副本是否加载
        /// </summary>
        public static bool IsCurrentSceneLoaded()
        {
            // The && short-circuits, so IsLoaded is read only when a current scene exists, and the
            // result is false when there is none.
            return Unique.Scene.SceneManager.Instance.CurrentScene != null && Unique.Scene.SceneManager.Instance.CurrentScene.IsLoaded;
        }
    }
}
