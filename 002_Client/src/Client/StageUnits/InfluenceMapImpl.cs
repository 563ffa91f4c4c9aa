/*
 * Builds a grid of walkable cells over the navmesh and spreads numeric influence across it.
 * LightUp starts a flood fill from one point that finds cells and links each to its valid
 * neighbours in eight directions. Tick must keep being called each frame until the fill finishes;
 * then the back buffer gets the same rows and the completion callback runs. Callers add influence
 * with UpdateDatabase, and Propagate recomputes every cell from the map's current values into the
 * back buffer before copying the sums back. Iterate walks the neighbour links breadth first, ring
 * by ring.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Unique.Scene;
using System.Collections;
using Unique.Navigation;


namespace Client.StageUnits
{
    internal class InfluenceMapImpl : IEnumerable, IEnumerable<AdjacencyListRow>
    {
        enum BfsStatus
        {
            Failure,
            Interrupted,
            Success,
        }

        public InfluenceMapImpl(float gridSize, Vector3 startPosition)
        {
            if (gridSize < 1.0f)
            {
                throw new ArgumentException("grid_size_must_greater_than_one");
            }

            _mapContainer = new AdjacencyList(gridSize);
            _backBuffer = new AdjacencyList(gridSize);
            this._gridSize = gridSize;
            this._startPosition = startPosition;
            // One cell step multiplies influence by kDecay, which works out to 0.5 per world unit;
            // gridSize 2 gives kDecay 0.25.
            kDecay = Mathf.Pow(0.5f, this._gridSize);
            _bfsQueue = new Queue<Vector3>();
            _hashset = new InflHashSet();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._mapContainer.GetEnumerator();
        }

        public IEnumerator<AdjacencyListRow> GetEnumerator()
        {
            return this._mapContainer.GetEnumerator();
        }

        #region 公共方法
        // 容器内容数量
        public int GridCount { get { return _mapContainer.GridCount; } }
        /// <summary>
        /// The back buffer gets rows through AddRow, which throws on a position it already holds,
        /// so it must not already contain these rows.
        /// </summary>
        public void InitFrom(InfluenceMapImpl other)
        {
            _mapContainer.InitFrom(other._mapContainer);
            InitBackBuffer(_backBuffer, other._mapContainer);
        }

        /// <summary>
        /// Work is done only while a light-up is in progress, which a non-null _lightUpQueue marks.
        /// </summary>
        public void Tick()
        {
            // LightUp时间很长, 需要按帧计算
            if (_lightUpQueue != null)
            {
                _TickLightUp();
            }
        }

        // 在原容器------进行
        public void LightUp(Vector3 from, Action onLightUpCompleted)
        {
            // Without a navmesh the call returns after logging, and the callback is never invoked.
            if (!SceneManager.Instance.CurrentScene.HasNavmesh)
            {
                Console.Error.WriteLine("hasnavmesh_false");
                return;
            }

            _lightUpQueue = new Queue<Vector3>();
            // AddRow throws if a row already covers from, so a map cannot be lit twice; the first
            // batch runs at once and the rest in later Tick calls.
            _mapContainer.AddRow(from);
            _lightUpQueue.Enqueue(from);
            _lightUpHashSet = new InflHashSet();
            _lightUpHashSet[from] = true;
            _onLightUpCompleted = onLightUpCompleted;
            _TickLightUp();
        }

        // 找 绝对坐标 位置所在的单元格对象
        public Database GetDatabase(Vector3 position)
        {
            // Returns null when no discovered cell covers the position.
            return _mapContainer.GetDatabase(position);
        }

        public List<Vector3> GetAdjacencyNodes(Vector3 position)
        {
            return _mapContainer.GetAdjacencyNodes(position);
        }

        public void ClearAllDatabases()
        {
            this._ClearContainer(_mapContainer);
        }

        /// <summary>
        /// Sources are read from the map and sums are written to the back buffer, so a value
        /// produced in this pass never feeds another source in the same pass. After the copy, each
        /// cell holds the sum of every source's decayed contribution, its own at full strength.
        /// </summary>
        public void Propagate()
        {
            this._ClearContainer(_backBuffer);
            var it = this._mapContainer.GetEnumerator();
            while (it.MoveNext())
            {
                // Cells with zero influence add nothing and are skipped, so the cost is the number
                // of sources times the number of cells.
                if (!Mathf.Approximately(0.0f, it.Current.database.influence))
                {
                    FloodFillToBackBuffer(it.Current.position);
                }
            }
            // This relies on the back buffer holding the same rows in the same order, which
            // InitBackBuffer gives.
            this._mapContainer.CopyDatabaseFrom(this._backBuffer);
        }

        public void UpdateDatabase(Vector3 position, Database delta)
        {
            // Positions outside every cell are ignored.
            var row = this._mapContainer.GetRowAt(position);
            if (row != null)
            {
                row.database.Update(delta);
            }
        }

        // iterateRadius < 0 means boundless
        public bool Iterate(Vector3 source, Func<Vector3, bool> func, int iterateRadius)
        {
            // Returns true only when func returned false and stopped the walk. With radius 0 only
            // the source is visited; with radius 1, the source and its direct neighbours.
            return BreadthFirstSearch(source, iterateRadius, func) == BfsStatus.Interrupted;
        }
        #endregion


        #region 实用私有方法

        private void _ClearContainer(AdjacencyList container)
        {
            var it = container.GetEnumerator();
            while (it.MoveNext())
            {
                it.Current.database.Clear();
            }
        }

        private void _TickLightUp()
        {
            const float kTimeWaterMark = 1.0f / 1000.0f;
            var beginTime = Time.realtimeSinceStartup;

            while (_lightUpQueue.Count > 0)
            {
                var center = _lightUpQueue.Dequeue();
                // The row exists because every position is added with AddRow before it is queued.
                var row = _mapContainer.GetRowAt(center);

                var upPosition = new Vector3(center.x - _gridSize, center.y, center.z);
                // IsValidDestination writes the navmesh height into the candidate's y, so the
                // stored, queued and linked position lies on the surface.
                if (IsValidDestination(center, ref upPosition))
                {
                    if (!_lightUpHashSet[upPosition])
                    {
                        _lightUpHashSet[upPosition] = true;
                        _mapContainer.AddRow(upPosition);
                        _lightUpQueue.Enqueue(upPosition);
                    }

                    // The link is added even when the cell was found earlier, so the row lists
                    // every valid direction and not only new cells.
                    row.adjacencyElements.Add(upPosition);
                }

                var downPosition = new Vector3(center.x + _gridSize, center.y, center.z);
                if (IsValidDestination(center, ref downPosition))
                {
                    if (!_lightUpHashSet[downPosition])
                    {
                        _lightUpHashSet[downPosition] = true;
                        _mapContainer.AddRow(downPosition);
                        _lightUpQueue.Enqueue(downPosition);
                    }

                    row.adjacencyElements.Add(downPosition);
                }

                var leftPosition = new Vector3(center.x, center.y, center.z + _gridSize);
                if (IsValidDestination(center, ref leftPosition))
                {
                    if (!_lightUpHashSet[leftPosition])
                    {
                        _lightUpHashSet[leftPosition] = true;
                        _mapContainer.AddRow(leftPosition);
                        _lightUpQueue.Enqueue(leftPosition);
                    }

                    row.adjacencyElements.Add(leftPosition);
                }

                var rightPosition = new Vector3(center.x, center.y, center.z - _gridSize);
                if (IsValidDestination(center, ref rightPosition))
                {
                    if (!_lightUpHashSet[rightPosition])
                    {
                        _lightUpHashSet[rightPosition] = true;
                        _mapContainer.AddRow(rightPosition);
                        _lightUpQueue.Enqueue(rightPosition);
                    }

                    row.adjacencyElements.Add(rightPosition);
                }

                // diagonal directions
                var upLeftPosition = new Vector3(center.x - _gridSize, center.y, center.z + _gridSize);
                if (IsValidDestination(center, ref upLeftPosition))
                {
                    if (!_lightUpHashSet[upLeftPosition])
                    {
                        _lightUpHashSet[upLeftPosition] = true;
                        _mapContainer.AddRow(upLeftPosition);
                        _lightUpQueue.Enqueue(upLeftPosition);
                    }

                    row.adjacencyElements.Add(upLeftPosition);
                }

                var downLeftPosition = new Vector3(center.x + _gridSize, center.y, center.z + _gridSize);
                if (IsValidDestination(center, ref downLeftPosition))
                {
                    if (!_lightUpHashSet[downLeftPosition])
                    {
                        _lightUpHashSet[downLeftPosition] = true;
                        _mapContainer.AddRow(downLeftPosition);
                        _lightUpQueue.Enqueue(downLeftPosition);
                    }

                    row.adjacencyElements.Add(downLeftPosition);
                }

                var upRightPosition = new Vector3(center.x - _gridSize, center.y, center.z - _gridSize);
                if (IsValidDestination(center, ref upRightPosition))
                {
                    if (!_lightUpHashSet[upRightPosition])
                    {
                        _lightUpHashSet[upRightPosition] = true;
                        _mapContainer.AddRow(upRightPosition);
                        _lightUpQueue.Enqueue(upRightPosition);
                    }

                    row.adjacencyElements.Add(upRightPosition);
                }

                var downRightPostion = new Vector3(center.x + _gridSize, center.y, center.z - _gridSize);
                if (IsValidDestination(center, ref downRightPostion))
                {
                    if (!_lightUpHashSet[downRightPostion])
                    {
                        _lightUpHashSet[downRightPostion] = true;
                        _mapContainer.AddRow(downRightPostion);
                        _lightUpQueue.Enqueue(downRightPostion);
                    }

                    row.adjacencyElements.Add(downRightPostion);
                }

                // The one millisecond budget is checked after each whole cell, so each call
                // handles at least one cell while any remain.
                if (Time.realtimeSinceStartup - beginTime >= kTimeWaterMark)
                {
                    break;
                }
            }

            // 连通分枝检测完成
            if (_lightUpQueue.Count == 0)
            {
                // 清掉之前的计算中间状态
                this._lightUpQueue = null;
                this._lightUpHashSet = null;
                // The back buffer is filled only after discovery ends, so Propagate can pair rows
                // by index; the callback runs after this step.
                InitBackBuffer(_backBuffer, _mapContainer);

                if (null != _onLightUpCompleted)
                {
                    this._onLightUpCompleted();
                }
            }
        }

        // 通过一个身位的格子是否可走确定单元格和相邻形状格子是否有效(可走无阻)
        private bool IsValidDestination(Vector3 center, ref Vector3 destination)
        {
            // A candidate counts only if its height-fixed point passes PointInSquare for the
            // candidate's cell and the navmesh has a path to it from _startPosition.
            var fixedDest = NavUtility.FixHeight(destination, 0.5f, 12.0f, true);

            // 1.在同层的邻接单元格中
            if (!InflMapUtility.PointInSquare(destination, _gridSize, fixedDest))
            {
                // > 多层情况下重叠
                // > 是否考虑3D多位空间
                return false;
            }

            // 2.属于导航层次上可达顶点(底层不跨层,逻辑层才能跨层)
            if (!NavUtility.HasPath(_startPosition, fixedDest, true))
            {
                // On rejection destination is left unchanged.
                return false;
            }

            // 将直接写入的Y轴Nan值修正
            destination.y = fixedDest.y;
            return true;
        }

        private void InitBackBuffer(AdjacencyList back, AdjacencyList front)
        {
            var it = front.GetEnumerator();
            while (it.MoveNext())
            {
                // Each position goes through AddRow, so the back buffer ends up in the same sorted
                // order as front.
                back.AddRow(it.Current.position);
            }
        }

        // 曼哈顿距离: 与栅格化环境一致性
        private float ManhattanDistance(int x, int y, int a, int b)
        {
            return Mathf.Abs(x - a) + Mathf.Abs(y - b);
        }

        // 欧式距离: 与栅格化环境无关联性
        private float EuclideanDistance(int x, int y, int a, int b)
        {
            x -= a;
            y -= b;
            var sqr = x * x + y * y;
            return Mathf.Sqrt(sqr) * _gridSize;
        }

        // 各向同性
        private float InfluenceContribution(int x, int y, int srcX, int srcY, float srcInfl)
        {
            // 按距离衰减算法
            var decayValue = Mathf.Abs(srcInfl);
            // Distance counts in rows and columns of truncated world coordinates, Chebyshev style,
            // so the fall-off is square rather than round. With kDecay 0.25 and a source of -4, a
            // cell two units away (one cell step) gets -4 × 0.25 = -1.
            var gridDist = Mathf.Max(Mathf.Abs(srcX - x), Mathf.Abs(srcY - y));
            // gridDist is in world units, so dividing by gridSize gives cell steps. With gridSize
            // 1 and a source of 1, a cell 13 units away gets about 0.000122 and keeps it; at 14
            // units it gets about 0.000061, which becomes 0.
            decayValue *= Mathf.Pow(this.kDecay, gridDist / this._gridSize);
            if (decayValue <= 0.0001f)
            {
                // A cell beyond the reach of every source ends at exactly zero, and the next
                // Propagate skips it.
                decayValue = 0.0f;
            }
            else
            {
                // The sign is restored after the threshold, so negative sources fade toward zero
                // the same way.
                decayValue *= Mathf.Sign(srcInfl);
            }
            return decayValue;
        }

        private BfsStatus BreadthFirstSearch(Vector3 source, int searchRadius, Func<Vector3, bool> func)
        {
            // The queue and the visited set are fields shared by every call, so func must not call
            // Iterate on this map while a walk runs.
            this._bfsQueue.Clear();
            this._hashset.Clear();
            this._bfsQueue.Enqueue(source);
            this._hashset[source] = true;

            // stepRest counts the cells left in the current ring and nextStep the cells found for
            // the next one. With radius 1, after the source searchRadius drops to 0 and stepRest
            // becomes the number of its neighbours. These are visited without counting further
            // cells, and when they are done searchRadius reaches -1 and the loop stops.
            int stepRest = 1;
            int nextStep = 0;
            while (this._bfsQueue.Count != 0)
            {
                var position = this._bfsQueue.Dequeue();
                // actions
                if (!func(position))
                {
                    return BfsStatus.Interrupted;
                }

                // Every visited position must lie in a discovered cell, since its row is read
                // directly; neighbours come from the map's own links.
                var p = this._mapContainer.GetRowAt(position);
                foreach (var e in p.adjacencyElements)
                {
                    // Neighbours are checked against _hashset, so each cell is queued and
                    // visited once.
                    if (this._hashset[e])
                    {
                        continue;
                    }
                    this._hashset[e] = true;
                    this._bfsQueue.Enqueue(e);
                    // Cells are counted for the next ring only while another ring is allowed;
                    // cells queued during the last ring are never visited.
                    if (searchRadius > 0)
                    {
                        nextStep++;
                    }
                }

                if (searchRadius < 0)
                {
                    continue;
                }

                if (--stepRest == 0)
                {
                    if (--searchRadius < 0)
                    {
                        break;
                    }

                    stepRest = nextStep;
                    nextStep = 0;
                }
            }

            return BfsStatus.Success;
        }

        private void FloodFillToBackBuffer(Vector3 from)
        {
            var db = _mapContainer.GetDatabase(from);
            var influence = db.influence;
            var it = this._mapContainer.GetEnumerator();
            while (it.MoveNext())
            {
                // Positions are truncated to whole units before the distance is measured.
                var infl = this.InfluenceContribution((int)it.Current.position.x, (int)it.Current.position.z,
                    (int)from.x, (int)from.z, influence);
                // Every map row has a matching back row once InitBackBuffer has run.
                var backDb = _backBuffer.GetDatabase(it.Current.position);
                backDb.influence += infl;
            }
        }
        #endregion

        /// <summary>
        /// These three fields are used only during a light-up and are set back to null when it
        /// finishes.
        /// </summary>
        private Action _onLightUpCompleted;
        private InflHashSet _lightUpHashSet;
        private Queue<Vector3> _lightUpQueue;

        /// <summary>
        /// _mapContainer holds the live values, and _backBuffer holds the same rows as scratch
        /// space that Propagate fills.
        /// </summary>
        private AdjacencyList _mapContainer;
        private AdjacencyList _backBuffer;
        private Queue<Vector3> _bfsQueue;
        private InflHashSet _hashset;

        private readonly float _gridSize;
        private readonly float kDecay;
        /// <summary>
        /// Every discovered cell must be reachable by a navmesh path from this point.
        /// </summary>
        private readonly Vector3 _startPosition;
    }
}
