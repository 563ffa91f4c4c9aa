/*
 * Wraps a stage template, loads its scene, and runs the path guide that points the player toward
 * connected guide points. The enabled paths from the template are built into a graph of guide
 * point objects, and each path guide tick finds the highest-priority point the player is inside.
 * Each tick also rebuilds the graph once after any path has been switched on or off. Changes to
 * the current point, to visibility and to path use are sent to the guide state machine as events.
 */
using System;
using System.Collections.Generic;
using Metadata;
using Unique.PathGuide;
using Unique.PathGuide.FSM;
using Unique.Scene;
using Unique.Web;
using UnityEngine;

namespace Unique.Stages
{
    /// <summary>
    /// 场景类
    /// 每个Scene包含了该Scene相关配置，以及加载流程
    /// </summary>
    public class Stage : IPathGuider
    {
        #region IPathGuider
        /// <summary>
        /// This holds the highest-priority point the player was last found inside. Leaving every
        /// point does not clear it; only a reset sets it back to null.
        /// </summary>
        private GuidePointInfo _curGuidePoint;
        /// <summary>
        /// 寻路点的信息的集合
        /// 根据 GuidePathListMetadata 进行是否链接的设置
        /// GuidePathListMetadata 简单的认为是寻路路径的集合
        /// </summary>
        private List<GuidePointInfo> _pointInfoList;
        /// <summary>
        /// This has one flag per path, at the same index as the template's pathList; a path whose
        /// flag is false is left out of the graph.
        /// </summary>
        private List<bool> _pointUsebleList;
        private PathGuiderFSM _pathGuiderFSM;
        /// <summary>
        /// This is set by SetPathUseable and consumed by PathGuiderTick, so any number of changes
        /// within one frame cause a single rebuild.
        /// </summary>
        private bool needRefresh;
        #endregion

        private Action<Stage>[] _onStageLoaded;

        //和 MetaData 相关的内容
        public readonly StageTemplate template;
        /// <summary>
        /// The lists and the template must be assigned before _PathGuiderInit runs, because the
        /// reset reads the path metadata and clears both lists.
        /// </summary>
        public Stage(StageTemplate template_)
        {
            _pointInfoList = new List<GuidePointInfo>();
            _pointUsebleList = new List<bool>();
            template = template_;
            // 生成对应的 PathGuiderFSM
            _PathGuiderInit();
        }
        #region IPathGuider

        protected virtual void _PathGuiderInit()
        {
            _pathGuiderFSM = new PathGuiderFSM(this);
            _PathGuiderReset();
        }

        /// <summary>
        /// The machine is reset and then disabled, every path is marked usable again, and the graph
        /// is rebuilt. The loop only counts the entries, so it adds one true flag per path.
        /// </summary>
        public void _PathGuiderReset()
        {
            _pathGuiderFSM.Reset();
            _curGuidePoint = null;
            _pathGuiderFSM.Input(new DisableGuiderEvent());
            _pointInfoList.Clear();
            _pointUsebleList.Clear();
            for (int i = guidePathListMetadata.pathList.Count - 1; i >= 0; i--)
                _pointUsebleList.Add(true);
            _RefreshConnected();
        }

        protected virtual void _PathGuiderDispose()
        {
            if (_pathGuiderFSM != null)
            {
                _pathGuiderFSM.Stop();
                _pathGuiderFSM = null;
            }
            _pointInfoList.Clear();
            _pointUsebleList.Clear();
        }

        public void PathGuiderTick(float deltaTime)
        {
            // The machine ticks before the inside check, and a pending rebuild happens after it,
            // so a new graph is first checked on the next tick.
            _pathGuiderFSM.Tick(deltaTime);
            _CheckInside();

            if (needRefresh)
            {
                _RefreshConnected();

                //刷新数据后，Guider状态机进行重新设置，该方法可能导致状态机的 State 出现异常切换
                _pathGuiderFSM.Input(new ChangedPathUseableEvent());
                
                needRefresh = false;
            }
        }

        /// <summary>
        /// The winner is the inside point with strictly greater priority than any earlier one, so
        /// ties keep the first in list order. For example, with A (priority 1), B (3) and C (3) all
        /// inside, B wins. The machine only gets an event when the winner changes.
        /// </summary>
        private void _CheckInside()
        {
            GuidePointInfo pointInfo = null;
            for (int i = 0; i < _pointInfoList.Count; i++)
            {
                if (pointInfo == null)
                {
                    if (_pointInfoList[i].IsInside())
                        pointInfo = _pointInfoList[i];
                }
                else if (_pointInfoList[i].metadata.priority > pointInfo.metadata.priority &&
                    _pointInfoList[i].IsInside())
                {
                    pointInfo = _pointInfoList[i];
                }
            }
            //显示关联数据
            if (pointInfo != null && _curGuidePoint != pointInfo)
            {
                _curGuidePoint = pointInfo;
                //更新 Guide 点的显示
                _pathGuiderFSM.Input(new ChangeCurGuidePointEvent());
            }
        }

        /// <summary>
        /// For each point connected to the current one, the target is that point's position plus
        /// its relative target offset, with the height replaced by the host player's world height.
        /// Nothing is reported while there is no current point.
        /// </summary>
        public void NeedGuidePointAction(Action<Vector3> onAction)
        {
            if (_curGuidePoint == null)
                return;
            List<GuidePointInfo> connectedGuidePointList = _curGuidePoint.connectedGuidePointList;
            for (int i = 0; i < connectedGuidePointList.Count; i++)
            {
                GuidePointUnitMetadata meta = connectedGuidePointList[i].metadata;
                Vector3 position = meta.targetRelativePosition + meta.position;
                position.y = Client.Character.PlayerManager.Instance.GetHostPlayer().GetPosition(Space.World).y;
                onAction(position);
            }
        }
        #endregion

        public virtual void EnterShowTickState()
        {

        }
        public virtual void ExitShowTickState()
        {

        }
        /// <summary>
        /// 怪物被清空和怪物刷新时引发了 PathGuider 的变化
        /// </summary>
        public void CurMonsterClear()
        {
            ShowGuider();
        }

        public void MonsterRefresh()
        {
            _pathGuiderFSM.Input(new DisableGuiderEvent());
        }

        /// <summary>
        /// An index outside pathList is logged and ignored; setting a path to the state it already
        /// has does not mark a refresh.
        /// </summary>
        public void SetPathUseable(int index, bool useable)
        {
            if (index < 0 || index >= guidePathListMetadata.pathList.Count)
            {
                Console.Error.WriteLine(
                    string.Format("SetPathUseable ({0}) is out of pathList divide range", index)
                    );
                return;
            }
			
			// 当 路径开启状态 发生变化的时候，标记为需要刷新
            if (_pointUsebleList[index] != useable)
            {
                _pointUsebleList[index] = useable;
                needRefresh = true;
            }
        }

        /// <summary>
        /// Consecutive indices in each enabled path are linked from the earlier point to the later,
        /// so [2, 5, 7] links 2 to 5 and 5 to 7. Paths that share an index share one
        /// GuidePointInfo, which joins the paths into a single graph. Rebuilding creates new
        /// objects, so the old current point no longer matches any entry and the next inside check
        /// raises a change event.
        /// </summary>
        private void _RefreshConnected()
        {
            _pointInfoList.Clear();
            for (int i = 0; i < guidePathListMetadata.pathList.Count; i++)
            {
                //如果没有使用的路线,直接忽略
                if (_pointUsebleList[i] == false)
                    continue;
                List<int> pointIndexList = guidePathListMetadata.pathList[i].pointIndexList;
                if (pointIndexList.Count == 0)
                    continue;
                // This creates the path's first point even when the path has only one point, so
                // that point can still be found by the inside check.
                _GetPointInfo(pointIndexList[0]);
                for (int j = 1; j < pointIndexList.Count; j++)
                {
                    GuidePointInfo from = _GetPointInfo(pointIndexList[j - 1]);
                    if (from != null)
                        from.InsertConnected(_GetPointInfo(pointIndexList[j]));
                }
            }
        }

        /// <summary>
        /// Points are matched by metadata reference with a linear search, so each guide point
        /// metadata object gets at most one GuidePointInfo per rebuild. An index past the end of
        /// guidePoints gives a warning and null.
        /// </summary>
        private GuidePointInfo _GetPointInfo(int pointIndex)
        {
            if (pointIndex >= _guidePoints.Count)
            {
                Console.Warning.WriteLine("pointIndex over the max of _guidePoints.Count");
                return null;
            }
            StageUnitMetadata meta = _guidePoints[pointIndex];
            for (int i = 0; i < _pointInfoList.Count; i++)
            {
                if (meta == _pointInfoList[i].metadata)
                    return _pointInfoList[i];
            }
            GuidePointInfo pointInfo = new GuidePointInfo(meta as GuidePointUnitMetadata);
            _pointInfoList.Add(pointInfo);
            return pointInfo;
        }
		
        /// <summary>
        /// 设置为显示时状态
        /// </summary>
        public void ShowGuider()
        {
            // The durations for showing and hiding come from the template's path list metadata.
            _pathGuiderFSM.Input(new ShowGuiderEvent(guidePathListMetadata.showTime));
        }

        /// <summary>
        /// 设置为隐藏状态
        /// </summary>
        public void HideGuider()
        {
            _pathGuiderFSM.Input(new HideGuierEvent(guidePathListMetadata.hideTime));
        }
		
		// 关联 Metadata
        private List<StageUnitMetadata> _guidePoints { get { return template.guidePoints; } }
        private GuidePathListMetadata guidePathListMetadata { get { return template.guidePathList; } }

        /// <summary>
        /// 取得加载信息一起先
        /// </summary>
        /// <param name="preloader"></param>
        public void CollectStageUnitsPreLoad(WebNodePreloader preloader)
        {
            // Without a template nothing is collected, so subclasses of _CollectStageUnitsPreLoad
            // may assume the template is set.
            if (null == template)
                return;
            _CollectStageUnitsPreLoad(preloader);
        }

        /// <summary>
        /// Each Load replaces the stored callbacks. The scene manager calls OnLoadScene once the
        /// scene is loaded, and the preloader returned here is first filled with this stage's
        /// units.
        /// </summary>
        public WebNodePreloader Load(params Action<Stage>[] onLoaded)
        {
            this._onStageLoaded = onLoaded;
            int sceneDataID = this._GetSceneDataID();
            //开始加载
            WebNodePreloader preloader = SceneManager.Instance.CreateScene(sceneDataID, OnLoadScene);
            this.CollectStageUnitsPreLoad(preloader);//生成Preloader
            return preloader;
        }
        protected virtual int _GetSceneDataID()
        {
            // Only the first scene data ID is used; without a template or any IDs the result is 0.
            return template != null && template.SceneDataIDs.Length > 0 ? template.SceneDataIDs[0] : 0;
        }
        protected virtual void _CollectStageUnitsPreLoad(WebNodePreloader preloader)
        {
        }
		
		/// <summary>
		/// 场景加载完成之后的回调
		/// </summary>
        private void OnLoadScene(Scene.Scene scene)
        {
            // The callbacks run in the order given to Load, and each one receives this stage.
            if (_onStageLoaded != null)
            {
                for (int i = 0, iMax = _onStageLoaded.Length; i < iMax; ++i)
                    _onStageLoaded[i](this);
            }
        }
        public float LoadingProgress()
        {
            return 0;
        }

        public void UnLoad()
        {
        }
        public Scene.Scene CurrentScene
        {
            get { return SceneManager.Instance.CurrentScene; }
        }

        /// <summary>
        /// This is null while the scene manager has no current scene.
        /// </summary>
        public GameObject Root
        {
            get
            {
                if (SceneManager.Instance.CurrentScene != null)
                    return SceneManager.Instance.CurrentScene.Root;
                return null;
            }
        }

        /// <summary>
        /// The path guide is disposed here, which stops and drops its state machine, so
        /// PathGuiderTick should not be called after Destroy.
        /// </summary>
        public virtual void Destroy()
        {
            UnLoad();
            _PathGuiderDispose();
        }
    }
}
