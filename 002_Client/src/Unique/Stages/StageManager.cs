/*
 * Creates stages from templates and caches them by template ID, tracks which stage is current, and
 * ticks its path guide each frame. It also keeps named integer counters for the current stage,
 * which are cleared whenever the current stage changes. Subclasses can supply their own Stage type
 * and react to stage and counter changes through protected hooks.
 */
using System;
using System.Collections.Generic;
using Metadata;
using Unique.PathGuide;
using Unique.Scene;
using Unique.StageUnits;
using Unique.Web;
using UnityEngine;

namespace Unique.Stages
{
    public class StageDescriptor
    {
        public readonly int stageID;
        public StageTemplate template;
        public StageDescriptor(int stageID_)
        {
            stageID = stageID_;
        }
    }

    public class StageManager : IDisposable, ITickable
    {
        public StageManager()
        {
            _stages = new Dictionary<int, Stage>(32);
            _namedCounter = new Dictionary<string, int>();
        }

        /// <summary>
        /// The setter is protected, so only this class or a subclass can assign the instance.
        /// </summary>
        public static StageManager Instance { get; protected set; }

        public void Dispose()
        {
            _DestroyAllStage();
        }

        /// <summary>
        /// 建立指定的场景
        /// </summary>
        /// <param name="desc"></param>
        /// <returns></returns>
        public Stage CreateStage(StageDescriptor desc)
        {
            // The template is found by the descriptor's stageID, but the cache key used afterwards
            // is the template's own id.
            StageTemplate template = MetadataManager.Instance.GetTemplate<StageTemplate>(desc.stageID);
            if (template == null)
            {
                Console.Error.WriteLine("cannot get stage template id=" + desc.stageID);
            }
            desc.template = template;
            return _CreateStageHelper(desc);
        }

        /// <summary>
        /// 销毁指定的场景
        /// </summary>
        /// <param name="stage"></param>
        public void DestroyStage(Stage stage)
        {
            // Clearing the current stage first also clears the named counters and runs the change
            // hook before the stage is torn down. The scene is destroyed even when stage is null.
            if (CurrentStage == stage)
                CurrentStage = null;

            if (stage != null)
            {
                // This removes the stage units registered under this stage's template id before
                // the stage itself is destroyed.
                StageUnitManager.Instance.DestroyStageUnit(ObjectType.Stage, stage.template.id, null);
                int stageID = stage.template.id;
                stage.Destroy();
                _stages.Remove(stageID);
            }

            SceneManager.Instance.DestroyScene();
        }
		
		/// <summary>
		/// 场景状态机，每帧驱动自身
		/// </summary>
		/// <param name="deltaTime"></param>
        public virtual void Tick(float deltaTime)
        {
            // Every Stage implements IPathGuider, so the check passes whenever a current stage is
            // set; only the path guide is ticked here.
            if (CurrentStage is IPathGuider)
                (CurrentStage as IPathGuider).PathGuiderTick(deltaTime);
        }

        /// <summary>
        /// 销毁所有的场景
        /// </summary>
        protected void _DestroyAllStage()
        {
            // Each cached stage is destroyed before the dictionary is emptied; CurrentStage is not
            // changed here.
            foreach (var kvPair in _stages)
            {
                Stage stage = kvPair.Value;
                stage.Destroy();
            }
            _stages.Clear();
        }

        /// <summary>
        /// 当前场景 ID
        /// </summary>
        public int CurrentStageID
        {
            // With no current stage this logs a warning and returns 0.
            get
            {
                if (_currentStage == null)
                {
                    Console.Warning.WriteLine("CurrentStageID is invalid");
                    return 0;
                }
                return _currentStage.template.id;
            }
        }

        /// <summary>
        /// 当前场景类
        /// </summary>
        public Stage CurrentStage
        {
            get { return _currentStage; }
            set
            {
                // The counters are cleared before the hook runs, so the hook already sees an empty
                // set for the new stage.
                if (_currentStage != value)
                {
                    Stage oldStage = _currentStage;
                    _currentStage = value;
                    _ClearAllNamedCounter();
                    _OnCurrentStageChangedImpl(oldStage);
                }
            }
        }

        /// <summary>
        /// 当前场景
        /// </summary>
        Stage _currentStage { get; set; }

        /// <summary>
        /// 每一次新加载的场景都会保存在 _stage 中
        /// </summary>
        private readonly Dictionary<int, Stage> _stages;

        /// <summary>
        /// 生成 stage
        /// </summary>
        /// <param name="desc"></param>
        /// <returns></returns>
        private Stage _CreateStageHelper(StageDescriptor desc)
        {
            int stageID = desc.template.id;
            // A second request for the same template id returns the cached stage, and the new
            // descriptor has no effect on it.
            if (_stages.ContainsKey(stageID))
                return _stages[stageID];

            Stage stage = _CreateStage(desc);
            _stages[stageID] = stage;
            return stage;
        }

        /// <summary>
        /// Subclasses override this to build their own Stage type; the helper above still does the
        /// caching.
        /// </summary>
        protected virtual Stage _CreateStage(StageDescriptor desc)
        {
            return new Stage(desc.template);
        }

        protected virtual void _OnCurrentStageChangedImpl(Stage old)
        {

        }

        #region NamedCounter
        /// <summary>
        /// 这个数值用语副本全局统计数值，主要用于副本前端显示的倒计时。
        /// 以及 CounterMonsterWaveTrigger 行为中显示计数器使用
        /// </summary>
        protected Dictionary<string, int> _namedCounter;

        ///通过名字改变计数器
        public void ChangeNamedCounter(string name, int value)
        {
            // A new name starts at value, and an existing one has value added to it. For example,
            // with "wave" absent, Change("wave", 3) reports 0 to 3, and then Change("wave", -1)
            // reports 3 to 2.
            int oldCount = 0;
            int newCount = 0;
            if (false == _namedCounter.ContainsKey(name))
            {
                newCount = value;
                _namedCounter[name] = newCount;
            }
            else
            {
                oldCount = _namedCounter[name];
                newCount = _namedCounter[name] + value;
                _namedCounter[name] = newCount;
            }
            _OnNamedCounterChanged(name, oldCount, newCount);
        }

        /// <summary>
        /// The old count reported is the previous value, or 0 if the name was absent.
        /// </summary>
        public void ResetNamedCounter(String name, int defaultValue)
        {
            int oldCount = 0;
            _namedCounter.TryGetValue(name, out oldCount);
            _namedCounter[name] = defaultValue;
            _OnNamedCounterChanged(name, oldCount, defaultValue);
        }

        public int GetNamedCounter(string name)
        {
            int count = 0;
            // A null name is mapped to the empty string because Dictionary does not accept null
            // keys; a missing name reads as 0.
            name = name ?? string.Empty;
            _namedCounter.TryGetValue(name, out count);
            return count;
        }

        protected virtual void _OnNamedCounterChanged(string name, int oldCount, int newCount)
        {
        }

        private void _ClearAllNamedCounter()
        {
            _namedCounter.Clear();
        }
        #endregion
    }
}
