/*
 * Keeps a small fixed set of pooled cell objects scrolling over a much larger logical grid inside
 * an NGUI scroll panel, handing new grid indices to cells as they leave the view. Construction or
 * AttachToPanel reads the UIGrid layout and panel size to derive Rows, Columns and the cell count,
 * spawns the cells, places them all at the first cell's position and hooks the panel's onClipMove.
 * Each clip move runs _Update, which asks the WrapGridBehaviour for the visible area, finds the
 * first visible grid index and shifts the cells that fell outside the kept window. Cells call
 * RefreshCell when their index changes, and that raises OnRefreshCell so the caller can fill in
 * content. Panel changes go through the attach-data list, so the previous panel's records are
 * restored before a new panel is taken.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Lua;

namespace Unique.UIEngine
{
    /// <summary>
	/// 网格滚动控件的封装，目前仅封装了UIGrid，参考UIGrid实现方式，不支持Relative到Absolute的变换
	/// 1.UIGrid:默认pivot是center，seticon流程：先刷新cell anchor的位置，再reposition
	///   1.1centeronchild之类的移动位置方法会依赖于cell重新荻的列表，类似refresh和reset都是结合体
	/// 2.GridSite最好的方式是三个物体 已起来回滚动  
	/// 
	/// 理论上，此Grid是支持root中不同内容的切换的
	/// 1.GridSite交换，如果有不同的cells，会有重构cell顺序的操作
	/// 2.交换后需要执行reset position，设置grid是一个Regenerator
    /// </summary>
	[Wrappable]
    public class UIWrapGrid
    {
        /// <summary>
        /// Logical number of grid entries as accepted by the behaviour's SetGridSize; _Update and
        /// _GetMinVisibleGridIndex use it as the bound of valid indices.
        /// </summary>
        int _gridSize;
        /// <summary>
        /// Shared by all instances; each new pool takes the next number, so pools from different
        /// grids get distinct names.
        /// </summary>
        static int _poolid = 1;
        #region Data
        /// <summary>
        /// UIPanel found on the Root transform; only the Root setter assigns it, and AttachToPanel
        /// copies the target panel's depth onto it.
        /// </summary>
        UIPanel _rootPanel;
        UIGrid _grid;
        PrefabPool _cellPool;
        UIScrollView _scrollView;
        bool _isVertical;
        /// <summary>
        /// Direction-specific helper (WrapGridBehaviourV or WrapGridBehaviourH) that creates cells
        /// and computes each index's area and the visible area.
        /// </summary>
        WrapGridBehaviour _behaviour;
        /// <summary>
        /// First grid index found visible at the last _Update; a new value differing from it is
        /// what makes cells move.
        /// </summary>
        int _minVisibleIndex;
        int _minVisibleCount;
        /// <summary>
        /// Pooled cells in creation order, not site order; their count is fixed by _GetCellCount.
        /// </summary>
        UIWrapGridCell[] _cells;
        // 以上为根据需求计算出来的数据；
        UIPanel _uipanel;           // UIGrid所处的UIPanel
        ArrayList _attachDataList;  // UIGrid相关的UIPanel操作记录。如：设置drawcall，先前设置过的hide，都要记录并恢复
        /// <summary>
        /// When true, _GetCellCount uses the smaller one-spare-line count from _GetLeastCellCount.
        /// </summary>
        bool _forceLeastNum;
        #endregion

        #region Consturctors
        /// <summary>外部创建的预设物体的WarpGrid
        /// </summary>
        public UIWrapGrid(GameObject cellPrefab, int minCellCount = 0, int pivot = 0, bool forceLeastNum = false)
        {
            _attachDataList = new ArrayList();
            if (null == cellPrefab)
                ThrowHelper.ThrowArgumentNullException(@"需要用GameObject实例化预设物体的对象");
            _forceLeastNum = forceLeastNum;
            cellPrefab.SetActive(true);
            // Assigning through the Panel setter also registers attach data for this panel.
            Panel = cellPrefab.transform.parent.GetComponentInParentEx<UIPanel>();     // WrapCell包含在UIPanel之下，后续揽胜需要此UIPanel
            if (null == Panel)
                ThrowHelper.ThrowArgumentNullException(@"WrapGrid所属的WrapCell没有包含在UIPanel之下");
            UIGrid[] gridArray = Panel.gameObject.GetComponentsInChildren<UIGrid>(true);
            if (null == gridArray || 0 == gridArray.Length)
                ThrowHelper.ThrowArgumentNullException(@"没有找到需要的UIGrid控件，UIWrapGrid构造初始化失败");
            // Only the first UIGrid found under the panel, inactive ones included, is used.
            UIGrid grid = gridArray[0];
            grid.enabled = false;      // UIGrid在此已经完成了它的工作
            if (UIGrid.Arrangement.Vertical == grid.arrangement)
            {
                // Example: panel height 450 and cellHeight 100 give Rows = ceil(4.5) = 5, so a
                // partly visible row still counts; Columns is taken straight from maxPerLine.
                Rows = Mathf.CeilToInt(Panel.height / grid.cellHeight);    // 行为填动方向上的显示数量
                Columns = grid.maxPerLine;                                 // 列为移动方向上的显示数量
                _isVertical = true;
                _minVisibleCount = (Rows - 1) * Columns;    // 用于判断网格的最小索引
            }
            else
            {
                Rows = grid.maxPerLine;
                Columns = Mathf.CeilToInt(Panel.width / grid.cellWidth);
                _isVertical = false;
                _minVisibleCount = Rows * (Columns - 1);
            }
            grid.pivot = (UIWidget.Pivot)pivot;     // 左上对齐
            grid.hideInactive = false;
            // 创建pool
            _cellPool = PrefabPool.CreatePool(@"WrapGridPool" + _poolid++, cellPrefab);
            // 初始值
            CellWidth = (int)grid.cellWidth;
            CellHeight = (int)grid.cellHeight;
            //  gridSite转换的位置，回弹值，和panel大小的关系。
            Transform cellsRoot = cellPrefab.transform.parent;
            // The behaviour must exist before any cell is built, because CreateGridCell and
            // SetGridIndex both use it.
            _behaviour = _isVertical ? new WrapGridBehaviourV(this, cellsRoot) : new WrapGridBehaviourH(this, cellsRoot);
            // 创建需要的cells
            int cellsCount = _GetCellCount(minCellCount);
            _cells = new UIWrapGridCell[cellsCount];
            // Cell 0 wraps the pool's main asset itself rather than a spawned copy, which is why
            // AttachToPanel skips index 0 when recycling.
            _cells[0] = _behaviour.CreateGridCell(_cellPool.mainAsset.transform);     // 先创建一个，避免panel大小过大时，拥有过多tran的问题
            _CreateOtherCells(1, cellsCount);
            _ResetAllGridIndex();       // 将cells设置到同1个坐标点上，此处必须至少要有2个cell对象，switch的时候才不会只有1个cell空出来
            grid.Reposition();
            _behaviour.CheckCreateAnchor();
            // 处理panel事件
            var panel = Panel;      // 只读属性
            // Delegate.Combine appends to any existing onClipMove handlers, so every clip change
            // of the panel drives _Update.
            panel.onClipMove = (UIPanel.OnClippingMoved)Delegate.Combine(panel.onClipMove, new UIPanel.OnClippingMoved(_OnClipMove));
            _scrollView = Panel.GetComponentEx(typeof(UIScrollView)) as UIScrollView;
            // The first pass computes the visible area, and it moves cells if the first visible
            // index is not 0.
            _Update();
        }
        /// <summary>编辑器创建的WrapGrid
        /// cellPrefab是GridCell的第一级子物体
        /// GridCell包含在GridRoot中，GridRoot是UIGrid所在的那一级
        /// </summary>
        public UIWrapGrid(Transform cellPrefabTrans, int defaultPoolCount = 0)
        {
            _attachDataList = new ArrayList();
            if (null == cellPrefabTrans)
                ThrowHelper.ThrowArgumentNullException(@"需要用GameObject实例化预设物体的对象");
            GameObject cellPrefab = cellPrefabTrans.gameObject;
            cellPrefab.SetActive(true);
            Transform gridRoot = cellPrefab.transform.parent;
            // Root is the parent of the UIGrid's transform and must carry a UIPanel, since the
            // Root setter stores that component.
            Root = gridRoot.parent;
            // _grid is assigned only here; isUsable and AttachToPanel both depend on it.
            _grid = gridRoot.GetComponent(typeof(UIGrid)) as UIGrid;
            if (null == _grid)
                ThrowHelper.ThrowArgumentNullException(@"没有找到需要的UIGrid控件，UIWrapGrid构造初始化失败");
            _grid.enabled = false;      // UIGrid在此已经完成了它的工作
            if (UIGrid.Arrangement.Vertical == _grid.arrangement)
                _isVertical = true;
            else
                _isVertical = false;
            // 创建pool
            _cellPool = PrefabPool.CreatePool(@"WrapGridPool" + _poolid++, cellPrefab);
            _grid.hideInactive = false;
            // 给当前的root添加pool，主要是将它隐藏起来
            Root.gameObject.SetActiveEx(false);
            // 使用排个序之后再pool中spawn出大量的空白cell对象
            List<GameObject> defaultCells = new List<GameObject>();
            // Spawning defaultPoolCount objects and recycling them straight back pre-fills the
            // pool; no grid cells are built yet, as that waits for AttachToPanel.
            for (int i = 0; i < defaultPoolCount; i++)
            {
                defaultCells.Add(_cellPool.Spawn(true));
            }
            for (int i = 0; i < defaultCells.Count; i++)
            {
                _cellPool.Recycle(defaultCells[i]);
            }
            defaultCells.Clear();
        }
        #endregion

        #region OnRefresh
        /// <summary>呼叫OnRefreshCell正规方式，而非Refresh()
        /// </summary>
        public event Action<UIWrapGrid, UIWrapGridCell> OnRefreshCell;
        #endregion

        /// <summary>对不同的panel操作UIGrid的一致性操作
        /// </summary>
        public void AttachToPanel(UIPanel gridPanel, int minCellCount, int offsetX, int offsetY)
        {
            // Needs the Transform constructor, the only place _grid is set.
            if (_grid == null)
                ThrowHelper.ThrowArgumentNullException(@"传入的UIGrid为null");
            _isDetatch = false;
            // Setting Panel first restores the previous panel's attach data, then registers the
            // new panel.
            Panel = gridPanel;             // 设置新ctrl的panel
            Vector4 origin4 = gridPanel.baseClipRegion;
            bool widthOrHeightError = false;
            // A panel narrower or shorter than one cell has its clip region widened to one cell;
            // for example, width 80 with cellWidth 120 sets z to 120.
            if (gridPanel.width < _grid.cellWidth)
            {
                origin4.z = _grid.cellWidth;
                widthOrHeightError = true;
            }
            if (gridPanel.height < _grid.cellHeight)
            {
                origin4.w = _grid.cellHeight;
                widthOrHeightError = true;
            }
            if (widthOrHeightError)
                gridPanel.baseClipRegion = origin4;     // 处理panel比cell大的问题
            if (null == Panel)
                ThrowHelper.ThrowArgumentNullException(@"传入的UIPanel为null");
            _scrollView = Panel.GetComponentEx(typeof(UIScrollView)) as UIScrollView;
            // 复制深度，panel再往下拥有drawcall的基础层级
            _rootPanel.depth = Panel.depth;
            // 将ScrollCell对应的cell全部删除，并生成一个新的
            if (null != _cells)
            {
                for (int i = 1; i < _cells.Length; i++)      // 第一个GrideCell是原始cell，不需要Recycle
                {
                    if (null == _cells[i])
                    {
                        global::Console.Warning.WriteLine(@"cells list has nothing on " + i);
                    }
                    else if (null == _cells[i].GetTransform())
                    {
                        global::Console.Warning.WriteLine(@"cells have no cell at " + i);
                    }
                    else
                    {
                        // Recycled objects go back to the pool, and the cells array is rebuilt
                        // further down.
                        _cellPool.Recycle(_cells[i].GetTransform().gameObject);
                    }
                }
            }
            // 重新初始化新的panel，default是ScollView
            Root.parent = Panel.transform;
            // Root is shown one frame later by _CoShowGridPanel, and only if DetachFromPanel has
            // not run in the meantime.
            CoroutineManager.StartCoroutine(_CoShowGridPanel(Root.gameObject));
            Root.localScale = Vector3.one;
            Vector3 gridPosition = Vector3.zero;
            // Puts the first cell's centre half a cell in from the clip region's left edge: centre
            // x minus half the width, adjusted by the clip offset, plus half a cell and offsetX.
            gridPosition.x = -origin4.z / 2f + Panel.clipOffset.x + origin4.x + _grid.cellWidth / 2f + offsetX;
            // Same for y from the top edge; y grows upward, so the half cell is subtracted.
            gridPosition.y = origin4.w / 2f - Panel.clipOffset.y + origin4.y - _grid.cellHeight / 2f + offsetY;
            if (_isVertical)
            {
                // 水平方向刷新第一列的位置，竖直方向全部刷新
                _grid.maxPerLine = (int)Mathf.Floor(Panel.width / _grid.cellWidth);
                Rows = Mathf.CeilToInt(Panel.height / _grid.cellHeight);
                Columns = _grid.maxPerLine;
                _minVisibleCount = (Rows - 1) * Columns;
                // Centres the columns: width 500 with cellWidth 120 gives 4 columns and 20 units
                // to spare, so the grid shifts right by 10.
                gridPosition.x = gridPosition.x + (Panel.width - Columns * _grid.cellWidth) / 2f;
            }
            else
            {
                // 竖直方向刷新第一行的位置，水平方向全部刷新
                _grid.maxPerLine = (int)Mathf.Floor(Panel.height / _grid.cellHeight);
                Rows = _grid.maxPerLine;
                Columns = Mathf.CeilToInt(Panel.width / _grid.cellWidth);
                _minVisibleCount = Rows * (Columns - 1);
                // Same centring along y; it moves down because y grows upward.
                gridPosition.y = gridPosition.y - (Panel.height - Rows * _grid.cellHeight) / 2f;
            }
            Root.localPosition = gridPosition;
            // 刷新cellWidth和grid的初始化位置
            CellWidth = (int)_grid.cellWidth;
            CellHeight = (int)_grid.cellHeight;
            Transform cellsRoot = _grid.transform;
            // The behaviour is kept across attachments and only re-pointed at this grid and root
            // through ReAttach.
            if (null == _behaviour)
            {
                _behaviour = _isVertical ? new WrapGridBehaviourV(this, cellsRoot) : new WrapGridBehaviourH(this, cellsRoot);
            }
            else
                _behaviour.ReAttach(this, cellsRoot);
            // panel不一致，只能reCreate所有的格子
            int cellsCount = _GetCellCount(minCellCount);
            // Cells are rebuilt every time, because their count depends on the new panel's size.
            _cells = new UIWrapGridCell[cellsCount];
            // DragScroll
            UIDragScrollView dragScrollComponent = _cellPool.mainAsset.GetComponentEx(typeof(UIDragScrollView)) as UIDragScrollView;
            if (null != dragScrollComponent)
            {
                dragScrollComponent.scrollView = _scrollView;
            }
            _cells[0] = _behaviour.CreateGridCell(_cellPool.mainAsset.transform);     // 先创建一个，避免panel大小过大时，拥有过多tran的问题
            _CreateOtherCells(1, cellsCount);
            _ResetAllGridIndex();
            _grid.Reposition();
            _behaviour.CheckCreateAnchor();
            // 处理panel事件
            var panel = Panel;      // 只读属性
            panel.onClipMove = (UIPanel.OnClippingMoved)Delegate.Combine(panel.onClipMove, new UIPanel.OnClippingMoved(_OnClipMove));
            _Update();
        }
        bool _isDetatch;
        /// <summary>
        /// Waits one frame before activating the root, and skips that if a detach happened in the
        /// meantime.
        /// </summary>
        IEnumerator _CoShowGridPanel(GameObject go)
        {
            yield return null;
            if(!_isDetatch)
                go.SetActiveEx(true);
        }
        /// <summary>AttachToPanel的反函数，将panel归类到无人使用的pool中
        /// pool同实例化存在的关系暂时保持
        /// </summary>
        public void DetachFromPanel()
        {
            // Clearing Panel restores its attach data; the root is then unparented and hidden, and
            // _isDetatch stops a pending _CoShowGridPanel. Cells and the pool are kept for a later
            // AttachToPanel.
            if (Root != null)
            {
                Panel = null;
                Root.parent = null;
                if (null != Root.gameObject)
                {
                    Root.gameObject.SetActiveEx(false);
                    _isDetatch = true;
                }
            }
        }
        /// <summary>是否可使用，否表示需要回收了
        /// </summary>
        public bool isUsable()
        {
            // True only when built with the Transform constructor and its UIGrid still exists; for
            // a destroyed component, Unity's == also reports null.
            return _grid != null;
        }
        public void Clear()
        {
            // Empties the pool and drops every attach record without restoring them.
            _cellPool.Clear();
            _attachDataList.Clear();
        }
        /// <summary>创建多少个GridCell，计算方式为视野中格子个数的2倍
        /// 
        /////    因NGUI面板基础Depth为0，而Warp的旋转视野面板属于视野中，故作此调整
        /// </summary>
        /// <returns>The cell count.</returns>
        private int _GetCellCount(int minCellCount)
        {
            if (_forceLeastNum)
            {
                return _GetLeastCellCount(minCellCount);
            }
            int res = 0;
            if (_isVertical)
            {
                // Vertical case: all visible rows plus two spare rows; Rows 5 and Columns 3 give
                // 15 + 6 = 21 cells.
                res = Columns * Rows + 2 * Columns;
                minCellCount = _MakeAliquot(minCellCount, Columns);     // 行与列纵横对称，去整
            }
            else
            {
                res = Columns * Rows + 2 * Rows;
                minCellCount = _MakeAliquot(minCellCount, Rows);
            }
            // 控件显示的长度比本身数量更多
            if (res < minCellCount)
            {
                // A larger requested minimum wins after being rounded up to whole lines;
                // minCellCount 10 with Columns 3 becomes 12, which is below 21, so 21 is kept.
                res = minCellCount;
            }
            return res;
        }
        /// <summary>创建多少每个格子，计算方式为面板格子的基础值，尽量使创建最少的格子
        /// 
        /// </summary>
        /// <returns>The cell count.</returns>
        private int _GetLeastCellCount(int minCellCount)
        {
            int res = 0;
            // One spare line instead of two: Rows 5 and Columns 3 give 18 cells vertically,
            // against 21 from _GetCellCount.
            if (_isVertical)
            {
                // 竖直方向，每一排Column只多一个
                res = Columns * (Rows + 1);
                minCellCount = _MakeAliquot(minCellCount, Columns);     // 行与列纵横对称，去整
            }
            else
            {
                // 水平方向，每一列Row只多一个
                res = (Columns + 1) * Rows;
                minCellCount = _MakeAliquot(minCellCount, Rows);
            }
            // 控件显示的长度比本身数量更多
            if (res < minCellCount)
            {
                return minCellCount;
            }
            return res;
        }
        /// <summary>倍数计算
        /// </summary>
        /// <returns>The aliquo.</returns>
        /// <param name="dividend">被除数</param>
        /// <param name="divisor">除数</param>
        private int _MakeAliquot(int dividend, int divisor)
        {
            // 无除数，求结果至少是除数的倍数
            if (divisor == 0)
            {
                // A zero divisor is logged and treated as 1, which returns the dividend unchanged.
                global::Console.Error.WriteLine("_MakeAliquo: " + "divisor should not equals zero");
                divisor = 1;
            }
            // Rounds up to the next multiple of divisor: 10 and 3 give plus 12 and result 12; 9
            // and 3 give 11 - 2 = 9; 0 stays 0.
            int plus = dividend + divisor - 1;
            return plus - plus % divisor;
        }
        #region Refresh
        /// <summary>Refresh，刷新所有面板对应的Cell
        /// 目前做法是全部刷新，以后有需求可考虑局部刷新
        /// </summary>
        public void Refresh()
        {
            // Raises OnRefreshCell for every cell, including those whose site lies beyond
            // GridSize; with no handler it only logs an error.
            if (null != OnRefreshCell)
            {
                foreach (UIWrapGridCell cell in Cells)
                    OnRefreshCell(this, cell);
            }
            else
            {
                global::Console.Error.WriteLine(@"UIWrapGrid Refresh，函数没有挂载，应显式调用函数OnRefreshCell");
            }
        }
        /// <summary>某点是否在scrollView范围内：例如：下拉列表切换可视面板
        /// </summary>
        public bool InsideScrollView(Vector3 callPosition, bool ignoreUpOrLeft = false)
        {
            // 将callPosition，转化为Warp面板的UIPanel的坐标系下面
            Vector3 offset = Panel.transform.localPosition;
            // Adds the panel's local position to the point before comparing it against the clip
            // size; the clip region's centre is not used.
            float x = callPosition.x + offset.x;
            float y = callPosition.y + offset.y;
            float width, height;
            Vector4 clipRegion = Panel.baseClipRegion;
            width = clipRegion.z;
            height = clipRegion.w;
            // Only the scroll axis is tested, with strict bounds of ±height/2 or ±width/2;
            // ignoreUpOrLeft drops the upper bound, so anything past the lower edge counts.
            if (_isVertical)
            {
                if (ignoreUpOrLeft)
                {
                    if (-height / 2 < y)
                        return true;
                }
                else
                {
                    if (-height / 2 < y && y < height / 2)
                        return true;
                }
            }
            else
            {
                if (ignoreUpOrLeft)
                {
                    if (-width / 2 < x)
                        return true;
                }
                else
                {
                    if (-width / 2 < x && x < width / 2)
                        return true;
                }
            }
            // 默认
            return false;
        }
        /// <summary>移动到某一行，center line
        /// line一定从0起始
        /// </summary>
        /// <param name="line">Line.</param>
        public void CenterOnLine(int line, bool smooth, bool autoAdjust = false)
        {
            CenterOnLine(line, smooth, Vector3.zero, autoAdjust);
        }
        /// <summary>移动到某一行，center line
        /// line从0起始,每组同一方向的cells是多排的
        /// </summary>
        /// <param name="line">Line.</param>
        public void CenterOnLine(int line, bool smooth, Vector3 offset, bool autoAdjust = false)
        {
            if (null != _scrollView)
            {
                Vector3 p = _scrollView.transform.localPosition;
                Vector3 pSp = _scrollView.TargetPosSpringPanelProperty;
                if (_isVertical)
                {
                    p.y = CellHeight * (line) + p.y + Panel.clipOffset.y;
                    if (autoAdjust)
                    {
                        // With autoAdjust, p.y is capped so the last row does not scroll past the
                        // bottom: rows are ceil(GridSize / Columns), times CellHeight, minus the
                        // clip height, plus soft-clip padding when it is enabled.
                        float maxValue = CellHeight * Mathf.CeilToInt((float)GridSize / Mathf.Max(1, Columns)) + _scrollView.transform.localPosition.y + Panel.clipOffset.y
                            - Panel.finalClipRegion.w;
                        if (Panel.softBorderPadding && Panel.clipping == UIDrawCall.Clipping.SoftClip)
                            maxValue += Panel.clipSoftness.y * 2f;
                        p.y = Math.Min(maxValue, p.y);
                    }
                    pSp.y = p.y;
                }
                else
                {
                    // Horizontal targets move left by line columns, so the offset is negative.
                    p.x = -CellWidth * (line) + p.x + Panel.clipOffset.x;
                    if (autoAdjust)
                    {
                        // With autoAdjust, x is kept at or above a bound built from CellWidth *
                        // GridSize and the clip width, less soft-clip padding when it is enabled.
                        float minValue = -CellWidth * GridSize + _scrollView.transform.localPosition.x + Panel.clipOffset.x
                            + Panel.finalClipRegion.z;
                        if (Panel.softBorderPadding && Panel.clipping == UIDrawCall.Clipping.SoftClip)
                            minValue -= Panel.clipSoftness.x * 2f;
                        p.x = Math.Max(minValue, p.x);
                    }
                    pSp.x = p.x;
                }
                // Only the scroll view's target position property is assigned, with offset added
                // on both axes.
                _scrollView.TargetPosSpringPanelProperty = pSp + offset;
            }
        }
        #endregion

        /// <summary>
        /// Called by cells whenever their grid index changes; it does nothing when no handler is
        /// attached.
        /// </summary>
        internal void RefreshCell(UIWrapGridCell cell)
        {
            if (null != OnRefreshCell)
            {
                OnRefreshCell(this, cell);
            }
        }
        #region Inner
        /// <summary>处理panel事件方法集
        /// </summary>
        public void ResetPosition()
        {
            // ResetPanel restores the current panel's attach data before the panel and scroll view
            // are reset.
            if (null != _scrollView)
            {
                ResetPanel();
                Panel.Refresh();
                _scrollView.ResetPosition();
            }
            _ResetAllGridIndex();       // itemList 的节点添加或减少的时候，使itemList的 cell能被refresh上去
        }
        /// <summary>如果是normal的情况下，只刷新。执行1次的接口？
        /// 
        /// </summary>
        private void _OnClipMove(UIPanel panel)
        {
            // 此处触发的是UIPanel的PerformClipping
            _Update();
        }
        /// <summary>
        /// Spawns cells for slots leftIndex to rightIndex - 1, places each beside the main asset at
        /// its position and scale, links its drag component and wraps it through the behaviour. The
        /// shared start point matters because SetGridIndex moves a cell relative to its previous
        /// index.
        /// </summary>
        private void _CreateOtherCells(int leftIndex, int rightIndex)
        {
            // 创建UI刷新机制
            Transform cellTrans = _cellPool.mainAsset.transform;
            Transform trans = cellTrans.parent;
            Vector3 origin = cellTrans.localPosition;
            Vector3 scale = cellTrans.localScale;
            for (int i = leftIndex; i < rightIndex; i++)
            {
                GameObject tobj = _cellPool.Spawn(true);
                Transform tcell = tobj.transform;
                tcell.parent = trans;
                tcell.localPosition = origin;
                tcell.localScale = scale;
                // DragScroll
                UIDragScrollView dragScrollComponent = tcell.GetComponentEx(typeof(UIDragScrollView)) as UIDragScrollView;
                if (null != dragScrollComponent)
                {
                    dragScrollComponent.scrollView = _scrollView;
                }
                _cells[i] = _behaviour.CreateGridCell(tcell);
            }
        }
        /// <summary>
        /// Gives cell i site i and grid index i, then resets the first visible index to 0; each
        /// cell whose index changes moves and is refreshed.
        /// </summary>
        private void _ResetAllGridIndex()
        {
            int cellCount = _cells.Length;
            for (int i = 0; i < cellCount; i++)
            {
                UIWrapGridCell cell = _cells[i];
                cell._SiteIndex = i;
                cell.SetGridIndex(i);
            }
            _minVisibleIndex = 0;
        }
        /// <summary>
        /// Recycles cells along the scroll direction. The kept window of sites starts one line
        /// before newMin and spans the cell count, and any cell outside it jumps by changeValue.
        /// Example with 21 cells and 3 columns: a first visible index going from 0 to 6 gives
        /// window [3, 24), so sites 0, 1 and 2 move by 21 to 21, 22 and 23.
        /// </summary>
        private void _Update()
        {
            // 移动位置
            VisibleArea = _behaviour.UpdateVisibleArea();
            int newMin = _GetMinVisibleGridIndex();
            bool isMinValueEqualOld = newMin == _minVisibleIndex;
            if (isMinValueEqualOld)           // 最小视野值没有变化直接返回
                return;
            int rowOrColumn = _isVertical ? Columns : Rows;
            int newMinSite = newMin - rowOrColumn;       // 防止视野RowOrColumn满足的时候，还需多1个上方视野cell
            int newMaxSite = newMinSite + _cells.Length;

            // 判断该值修改了哪些位置
            int offset = Math.Sign(newMin - _minVisibleIndex);
            // For small moves the jump equals the cell count, so a cell comes back one full cycle
            // ahead; a move larger than the cell count uses the raw index difference instead.
            int changeValue = offset * Math.Max(offset * (newMin - _minVisibleIndex), _cells.Length);    // 移动方向上的位移
            foreach (UIWrapGridCell cell in _cells)
            {
                int siteIndex = cell._SiteIndex;
                bool changeInTwoSide = siteIndex >= newMinSite && siteIndex < newMaxSite;      // 不移动的区域
                // 视野移动，待更新区域
                if (!changeInTwoSide)
                {
                    // 更新
                    int newSiteIndex = siteIndex + changeValue;
                    cell._SiteIndex = newSiteIndex;
                    // A site outside 0..GridSize-1 is stored, but the cell keeps its old index and
                    // position; it catches up later because SetGridIndex moves by the difference
                    // from the old index.
                    if (newSiteIndex >= 0 && newSiteIndex < GridSize)
                        cell.SetGridIndex(newSiteIndex);
                }
            }
            _minVisibleIndex = newMin;
        }

        /// <summary>获取网格的开始可视位置
        /// </summary>
        int _GetMinVisibleGridIndex()
        {
            // Scans linearly from 0 and returns the first index whose area intersects VisibleArea,
            // or 0 when none does, which includes an empty grid.
            for (int i = 0; i < _gridSize; i++)
            {
                Vector2 cellArea = _behaviour.GetGridCellArea(i);
                bool isIntersect = VisibleArea.IsIntersectEx(cellArea);
                if (isIntersect)
                {
                    return i;
                }
            }
            return 0;
        }
        void _PrintLayout()
        {
            UIWrapGridCell[] cellList = _cells;
            // cellList is the same array as _cells, so this reorders _cells itself by site.
            Array.Sort(cellList, delegate(UIWrapGridCell a, UIWrapGridCell b) {
                return a._SiteIndex.CompareTo(b._SiteIndex);
            });
            // 排序输出，若siteIndex排序后不连贯，会发生图片重叠，出现bug
            StringBuilder sb = new StringBuilder();
            int lastSite = _cells[0]._SiteIndex - 1;
            for (int i = 0; i < _cells.Length; i++)
            {
                UIWrapGridCell cell = _cells[i];
                int siteIndex = cell._SiteIndex;
                // A gap between consecutive sites is logged, since stale content may then still be
                // showing.
                if (lastSite + 1 != siteIndex)
                {
                    global::Console.Error.WriteLine(@"出现新老信息同时存在的情况，老信息可能会显示错误");
                }
                lastSite = siteIndex;
                sb.Append(siteIndex);
                sb.Append(@"/");
                sb.Append(cell.GetGridIndex());
                sb.Append(@"/");
                sb.Append(cell.IsVisible ? @"Y" : @"N");
                sb.Append(" - ");
                // 拼规则图
                if ((i + 1) % Columns == 0)
                    sb.Append("\n");
            }
            global::Console.WriteLine(@"minVisibleIndex: {0} netsiteIndex: {1}", _minVisibleIndex, sb);
        }
        /// <summary>
        /// Waits one frame before asking the behaviour to reset anchor positions.
        /// </summary>
        IEnumerator _CoResetAnchorPosition()
        {
            yield return null;
            _behaviour.ResetAnchorPosition();
        }
        // AttachData stuff
        void ResetPanel()
        {
            // 重置ui panel相关内容
            for (int i = 0; i < _attachDataList.Count; i++)
            {
                // Restores only the records that belong to the current panel; the records stay in
                // the list.
                WrapGridAttachData attachData = _attachDataList[i] as WrapGridAttachData;
                if (attachData.mainPanel == _uipanel)
                    attachData.ResetAttachData();
            }
        }
        void AddAttachData()
        {
            // Keeps at most one record per panel: it drops records whose panel is now null and
            // adds one for the current panel only if none exists.
            bool isExist = false;
            ArrayList deleteList = null;        // 延迟初始化
            for (int i = 0; i < _attachDataList.Count; i++)
            {
                WrapGridAttachData attachData = _attachDataList[i] as WrapGridAttachData;
                if (attachData.mainPanel == _uipanel)
                {
                    isExist = true;
                }
                else if (attachData.mainPanel == null)
                {     // 清空之前设置过null的attachData
                    if (deleteList == null)
                        deleteList = new ArrayList();
                    deleteList.Add(attachData);
                }
            }
            if (deleteList != null)
            {
                for (int i = 0; i < deleteList.Count; i++)
                {
                    _attachDataList.Remove(deleteList[i]);
                }
                deleteList.Clear();
            }
            if (!isExist)
            {
                WrapGridAttachData attachData = new WrapGridAttachData();
                attachData.SetAttachData(_uipanel);
                _attachDataList.Add(attachData);
            }
        }
        #endregion

        #region Extern
        /// <summary>设置GridSite的总数，并重新定位设计了到的UI的位置
        /// 实质上是重新收集和显示grid container中的东西
        /// </summary>
        public int GridSize
        {
            get
            {
                return _gridSize;
            }

            set
            {
                // The behaviour may adjust the requested size; only a changed result is stored,
                // and anchors are reset one frame later.
                int releaseSize = _behaviour.SetGridSize(value);
                if (releaseSize != _gridSize)
                {
                    _gridSize = releaseSize;
                    CoroutineManager.StartCoroutine(_CoResetAnchorPosition());
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>目前正在使用的UIPanel
        /// </summary>
        public UIPanel Panel
        {
            get
            {
                return _uipanel;
            }
            private set
            {
                // The old panel's attach data is restored before switching; assigning null, as
                // DetachFromPanel does, only does that step.
                if (_uipanel != null)
                {
                    ResetPanel();      // 重设以前的panel
                }
                _uipanel = value;
                if (_uipanel != null)
                {
                    AddAttachData();
                }
            }
        }
        public int Rows { get; private set; }
        public int Columns { get; private set; }
        public int CellWidth { get; private set; }
        public int CellHeight { get; private set; }
        /// <summary>网格视野范围
        /// 
        /// </summary>
        public Vector2 VisibleArea { get; private set; }
        /// <summary>所有的格子对象
        /// </summary>
        public UIWrapGridCell[] Cells
        {
            get
            {
                return _cells;
            }
        }
        /// <summary>挂接到UI的root节点
        /// </summary>
        public Transform Root
        {
            get
            {
                // _rootPanel is assigned only through the setter below.
                return _rootPanel.transform;
            }
            set
            {
                // If the transform has no UIPanel, the as-cast leaves _rootPanel null.
                _rootPanel = value.GetComponent(typeof(UIPanel)) as UIPanel;
            }
        }
        public bool IsVertical
        {
            get
            {
                return _isVertical;
            }
        }
        public bool DisableDragIfFits
        {
            get
            {
                if (_scrollView != null)
                    return _scrollView.disableDragIfFits;
                return false;
            }
            set
            {
                if (_scrollView != null)
                    _scrollView.disableDragIfFits = value;
            }
        }
        public Transform GetCellTransformForGridIndex(int gridIndex)
        {
            // Linear search; returns null when no cell currently holds that grid index.
            foreach (var cell in _cells)
            {
                if (cell.GetGridIndex() == gridIndex)
                {
                    return cell.GetTransform();
                }
            }
            return null;
        }
        #endregion
    }
}
