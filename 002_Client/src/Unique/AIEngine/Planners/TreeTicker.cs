/*
 * Drives a unit's behaviour tree by turning each tree path into an ordered list of node tickers
 * and advancing only the first unfinished node of each path. SetActor must come before
 * SetBehaviourTree, because tickers are built with the current actor. TickEnvironment updates the
 * recorder of arrived areas and TickBehaviour advances goals. TickLevelPhase does both, but only
 * checks completion instead of running nodes. FastForward and FastForwardArea let callers mark
 * nodes or areas as done ahead of time, and GetNodeIndex reports how far a path has progressed.
 */
using System.Collections.Generic;
using Unique;
using Unique.StageUnits;

namespace Unique.AIEngine.Planners
{
    public class TreeTicker
    {
        // 自身
        private StageUnit _actor;
        private BehaviourTree _tree;

        // 实时环境情况
        // 用于决策
        private ArrivedAreaRecorder _areaRecorder;

        // 激活的路径
        private List<ActivedPath> _activedPaths;

        private class ActivedPath
        {
            public List<ActionNodeTicker> path; // this[0] must active
            public bool completed;
            /// <summary>
            /// Index of the first unfinished node, set by _TickGoal; it equals the path length once
            /// every node is done.
            /// </summary>
            public int nextNodeIndex;

            public ActivedPath()
            {
                path = new List<ActionNodeTicker>();
            }
        }

        #region LIFE_CYCLE

        public TreeTicker()
        {
            _areaRecorder = new ArrivedAreaRecorder();
            _activedPaths = new List<ActivedPath>();
        }

        #endregion

        #region ACTOR_TREE

        public void SetActor(StageUnit actor)
        {
            _actor = actor;
            _areaRecorder.SetActor(actor);
        }

        public void SetBehaviourTree(BehaviourTree tree, bool forceUpdate = false)
        {
            // The rebuild is skipped when the same tree is set again, unless forceUpdate is true,
            // so existing progress is kept.
            if (forceUpdate || _tree != tree)
            {
                _tree = tree;
                _activedPaths.Clear();
                if (_tree != null)
                {
                    var paths = _tree.Paths;
                    while (paths.MoveNext())
                    {
                        var path = paths.Current;
                        ActivedPath activedPath = new ActivedPath();
                        for (int i = 0; i < path.Count; ++i)
                        {
                            var node = path[i] as ActionNode;
                            var ticker = _CreateTicker(_actor, node);
                            activedPath.path.Add(ticker);

                            // Area goal tickers register their area with the recorder so arrival
                            // there is tracked.
                            if (ticker is AreaUnitGoalTicker)
                            {
                                var areaUnitTicker = ticker as AreaUnitGoalTicker;
                                _areaRecorder.AddArrivable(areaUnitTicker.GetAreaUnitID());
                            }
                        }

                        // Empty paths are not kept, so the pathIndex used by FastForward and
                        // GetNodeIndex counts only non-empty paths, in tree order.
                        if (activedPath.path.Count > 0)
                            _activedPaths.Add(activedPath);
                    }
                }
            }
        }

        public void Clear()
        {
            if (_actor != null)
            {
                // Before the actor is forgotten, a stop-move event is sent to its client character
                // so it does not keep moving.
                var character = (_actor as Client.StageUnits.BattleStageUnit).ClientCharacter;
                if (character != null)
                {
                    using (var evt = Client.Character.StopMoveEvent.Create())
                        character.InputFSMEvent(evt);
                }
            }

            _actor = null;
            _tree = null;
            _activedPaths.Clear();
            _areaRecorder.Clear();
        }

        #endregion

        #region PRIVATE_TICKERS

        private ActionNodeTicker _CreateTicker(StageUnit actor, ActionNode node)
        {
            if (node is StageUnitGoal)
            {
                return StageUnitGoalTickerCreator.Create(actor, node, this);
            }
            else if (node is GroupMonsterGoal)
            {
                return new GroupMonsterGoalTicker(actor, node, this);
            }
            return null;
        }

        #endregion

        #region TICKERS

        public void TickEnvironment(float deltaTime)
        {
            _areaRecorder.Tick();
        }

        public void TickBehaviour(float deltaTime)
        {
            _TickGoal(deltaTime, false);
        }

        // 关卡进阶中
        public void TickLevelPhase()
        {
            _areaRecorder.Tick();
            _TickGoal(0, true);
        }

        private void _TickGoal(float deltaTime, bool checkOnly)
        {
            // 一般这里只有一个
            for (int i = _activedPaths.Count - 1; i >= 0; --i)
            {
                var path = _activedPaths[i];
                if (path.completed)
                    continue;

                // 依次响应节点
                bool tickAll = true;
                for (int j = 0; j < path.path.Count; ++j)
                {
                    var node = path.path[j];
                    // Done nodes are skipped. The first unfinished node is ticked, or only checked
                    // when checkOnly is set, and then the loop stops.
                    if (!node.IsDone)
                    {
                        tickAll = false;
                        if (checkOnly)
                            node.OnlyCheckCompleted();
                        else
                            node.Tick(deltaTime);
                        break;
                    }
                    // Example: with nodes 0 and 1 done and node 2 pending, nextNodeIndex ends at
                    // 2.
                    path.nextNodeIndex = j + 1;
                }

                // 该路径返回完成
                path.completed = tickAll;
            }
        }

        #endregion

        #region FASTFORWARD_INTERFACE

        // 区域接口
        public bool IsArrivedArea(int areaUnitID)
        {
            return _areaRecorder.IsArrived(areaUnitID);
        }

        // 区域插队接口
        public void FastForwardArea(int areaUnitID)
        {
            _areaRecorder.FastForward(areaUnitID);
        }

        // 节点插队接口
        public void FastForward(int pathIndex, int nodeIndex)
        {
            if (pathIndex < _activedPaths.Count)
            {
                var path = _activedPaths[pathIndex];
                if (!path.completed)
                {
                    // Nodes before nodeIndex are fast-forwarded, with nodeIndex clamped to the
                    // path length; for example, 10 on a four-node path fast-forwards all four.
                    // completed and nextNodeIndex are updated on the next tick.
                    int minNodeIndex = System.Math.Min(nodeIndex, path.path.Count);
                    for (int i = 0; i < minNodeIndex; ++i)
                    {
                        var node = path.path[i];
                        if (!node.IsDone)
                        {
                            node.FastForward();
                        }
                    }
                }
            }
        }

        // 节点进度接口
        public int GetNodeIndex(int pathIndex)
        {
            if (pathIndex < _activedPaths.Count)
            {
                var path = _activedPaths[pathIndex];
                return path.nextNodeIndex;
            }
            // An unknown path reports 0, the same as a path with no progress.
            return 0;
        }

        #endregion
    }
}
