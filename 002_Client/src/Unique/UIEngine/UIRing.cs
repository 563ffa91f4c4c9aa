/*
 * Builds a recycling carousel over an NGUI panel and grid. A fixed set of cells, the prefab plus
 * clones, each hold a site index, a slot on the scroll axis that can grow without bound, and a
 * grid index that wraps it into the range set by GridSize. Whenever the panel clip moves, _Update
 * finds the first visible site, moves cells that left the window of visible lines plus spare lines
 * to the far side, and lets every cell rescale and shift by its distance from the center. A
 * changed site raises OnRefreshCell so the owner can bind data for the new grid index. A
 * RingBehaviour chosen from the grid arrangement supplies the axis math.
 */
using UnityEngine;
using System.Text;
using System;
using Unique;

namespace Unique.UIEngine
{
    public class UIRing
    {
        /// <summary>
        /// Raised for a cell whose site index changed, and for every cell on Refresh; handlers read
        /// the cell's grid index to choose its data.
        /// </summary>
        public event Action<UIRing, UIRingCell> OnRefreshCell;

        public UIRing(GameObject cellPrefab, int minCellCount = 0)
        {
            _deltaScale = 0.9f;

            if (null == cellPrefab)
            {
                ThrowHelper.ThrowArgumentNullException("Argument 'cellPrefab' is null!");
            }

            // The prefab is activated and becomes cell 0 itself; only the other cells are clones.
            cellPrefab.SetActive(true);
            Panel = cellPrefab.GetComponentInParentEx<UIPanel>();
            if (null == Panel)
            {
                ThrowHelper.ThrowArgumentNullException("GetComponentInParent<UIPanel> return null!");
            }

            UIGrid grid = Panel.GetComponentInChildrenEx<UIGrid>();
            if (null == grid)
            {
                ThrowHelper.ThrowArgumentNullException("GetComponentInChildrenEx<UIGrid> return null!");
            }

            _centerOnChild = grid.gameObject.SetDefaultComponentEx<UICenterOnChild>();

            // A horizontal arrangement fills Columns per line and stacks lines downward, so the
            // ring scrolls on y with the vertical behaviour; Rows is how many lines fit in the
            // panel height, rounded up.
            if (UIGrid.Arrangement.Horizontal == grid.arrangement)
            {
                Rows = Mathf.CeilToInt(Panel.height / grid.cellHeight);
                Columns = grid.maxPerLine;
                _isVertical = true;
            }
            else
            {
                Rows = grid.maxPerLine;
                Columns = Mathf.CeilToInt(Panel.width / grid.cellWidth);
                _isVertical = false;
            }

            {
                // Top-left pivot and keeping inactive children are set before Reposition lays out
                // the cells.
                grid.pivot = UIWidget.Pivot.TopLeft;
                grid.hideInactive = false;
            }
            
            _cellPrefab = cellPrefab;

            CellWidth = (int)grid.cellWidth;
            CellHeight = (int)grid.cellHeight;

            // Created before any cell, since cell creation goes through the behaviour and reads
            // the sizes set just above.
            _behaviour = _isVertical ? new RingBehaviourV(this) : new RingBehaviourH(this);

            int extendedCellCount = _GetCellCount(minCellCount);
            _cells = new UIRingCell[extendedCellCount];
            _cells[0] = _behaviour.CreateRingCell(_cellPrefab.transform);
            _CreateOtherCells(1, extendedCellCount);

            // Gives the cells sites 0 to n-1 in array order.
            _ResetAllSiteIndex();

            grid.Reposition();

            // Update cell inside clip
            Panel.onClipMove += _OnClipMove;

            _scrollView = Panel.GetComponentEx(typeof(UIScrollView)) as UIScrollView;
            if (null != _scrollView)
            {
                // Turned off so the scroll view does not pull the content back inside the panel
                // bounds while the ring wraps.
                _scrollView.restrictWithinPanel = false;
            }

            _Update();
        }

        /// <summary>
        /// Enough cells for every visible line plus one spare line at each end, raised to
        /// minCellCount rounded up to whole lines: with Columns 3 and Rows 4 that is 12 + 6 = 18,
        /// and a minimum of 20 becomes 21.
        /// </summary>
        private int _GetCellCount(int minCellCount)
        {
            int fitCellCount = 0;
            if (_isVertical)
            {
                fitCellCount = Columns * Rows + 2 * Columns;
                minCellCount = _MakeAliquot(minCellCount, Columns);
            }
            else
            {
                fitCellCount = Columns * Rows + 2 * Rows;
                minCellCount = _MakeAliquot(minCellCount, Rows);
            }

            if (fitCellCount < minCellCount)
            {
                fitCellCount = minCellCount;
            }

            return fitCellCount;
        }

        /// <summary>
        /// Rounds dividend up to a multiple of divisor: 20 and 3 give 22 - 1 = 21, and 0 stays 0.
        /// </summary>
        private int _MakeAliquot(int dividend, int divisor)
        {
            int quotient = dividend + (divisor - 1);
            return (quotient - quotient % divisor);
        }

        /// <summary>
        /// Re-raises OnRefreshCell for every cell without moving any of them, for use when the
        /// bound data changes.
        /// </summary>
        public void Refresh()
        {
            if(null != OnRefreshCell)
            {
                foreach (UIRingCell cell in _cells)
                {
                    OnRefreshCell(this, cell);
                }
            }
            else
            {
                Console.Error.WriteLine("Lost call back of refresh");
            }
        }

        internal void RefreshCell(UIRingCell cell)
        {
            if (null != OnRefreshCell)
            {
                OnRefreshCell(this, cell);
            }
        }

        /// <summary>
        /// Makes the current clip offset the new zero point and puts the cells back on sites 0 to
        /// n-1; only cells whose site actually changes raise OnRefreshCell.
        /// </summary>
        public void ResetPosition()
        {
            _behaviour.ResetPosition();
            _ResetAllSiteIndex();

            if (null != _scrollView)
            {
                Panel.Refresh();
                _scrollView.ResetPosition();
            }

            if (null != _centerOnChild)
            {
                _centerOnChild.Recenter();
            }
        }

        /// <summary>
        /// Set to the data item count; the behaviour rounds it up to whole lines and to at least
        /// the cell count. A cell's grid index is computed only when its site changes, and while
        /// the size is 0 it equals the site index.
        /// </summary>
        public int GridSize
        {
            get { return _gridSize; }
            set
            {
                int gridSize = _behaviour.SetGridSize(value);

                if (gridSize != _gridSize)
                {
                    _gridSize = gridSize;
                }
            }
        }

        /// <summary>
        /// Accepted only strictly between 0 and 1, which keeps the cells' 1 - scale divisor from
        /// reaching zero; other values are ignored, and each accepted value re-lays the cells.
        /// </summary>
        public float DeltaScale
        {
            get { return _deltaScale; }
            set
            {
                if (_deltaScale != value)
                {
                    if (value > 0 && value < 1)
                    {
                        _deltaScale = value;
                        _Update();
                    }
                }
            }
        }

        /// <summary>
        /// A fractional shift of which site sits at the center; each change re-lays the cells.
        /// </summary>
        public float DeltaCenter
        {
            get { return _deltaCenter; }
            set
            {
                if (_deltaCenter != value)
                {
                    _deltaCenter = value;
                    _Update();
                }
            }
        }

        /// <summary>
        /// Cross-axis offset per cell of distance from the center; each change re-lays the cells.
        /// </summary>
        public float HeightFactor
        {
            get { return _heightFactor; }
            set
            {
                if (_heightFactor != value)
                {
                    _heightFactor = value;
                    _Update();
                }
            }
        }

        public int Rows { get; private set; }
        public int Columns { get; private set; }
        public UIPanel Panel { get; private set; }
        public int CellWidth { get; private set; }
        public int CellHeight { get; private set; }

        public Vector2 VisibleArea { get; private set; }
        public UIRingCell[] Cells { get { return _cells; } }

        private void _OnClipMove(UIPanel panel)
        {
            _Update();
        }

        /// <summary>
        /// Each clone goes under the prefab's parent with its local position and scale, filling
        /// _cells from leftIndex up to, but not including, rightIndex.
        /// </summary>
        private void _CreateOtherCells(int leftIndex, int rightIndex)
        {
            Transform firstSampleTrans = _cellPrefab.transform;
            Transform parent = firstSampleTrans.parent;
            Vector3 position = firstSampleTrans.localPosition;
            Vector3 scale = firstSampleTrans.localScale;

            for (int index = leftIndex; index < rightIndex; index++)
            {
                GameObject instanceGO = GameObjectCreator.Instantiate<GameObject>(_cellPrefab, "ring_cell");
                Transform instanceTrans = instanceGO.transform;

                instanceTrans.parent = parent;
                instanceTrans.localPosition = position;
                instanceTrans.localScale = scale;

                _cells[index] = _behaviour.CreateRingCell(instanceTrans);
            }
        }

        private void _ResetAllSiteIndex()
        {
            int count = _cells.Length;
            for (int index = 0; index < count; index++)
            {
                UIRingCell cell = _cells[index];

                cell._SetSiteIndex(index);
            }

            _minVisibleIndex = 0;
        }

        /// <summary>
        /// Site indices are updated before the cells so that each cell positions itself from its
        /// new site.
        /// </summary>
        private void _Update()
        {
            _UpdateSiteIndex();
            _UpdateCells();

            // The location of scrollview is alterable, so it need to auto recenter
            if(null != _centerOnChild)
            {
                _centerOnChild.Recenter();
            }
        }

        private void _UpdateCells()
        {
            foreach (UIRingCell cell in _cells)
            {
                cell.Update();
            }
        }

        private void _UpdateSiteIndex()
        {
            VisibleArea = _behaviour.UpdateVisibleArea();

            int candidateMinVisibleIndex = _CaculateMinVisibleSiteIndex();
            if (candidateMinVisibleIndex == _minVisibleIndex)
            {
                return;
            }

            // Example with Columns 3 and 18 cells: when the first visible site goes from 3 to 6,
            // the kept window is sites 3 to 20, so the cells on sites 0, 1 and 2 move by 18 to
            // sites 18, 19 and 20. The shift is at least the cell count, in the direction of
            // travel.
            int lineWidth = (_isVertical ? Columns : Rows);
            int visibleIndexLimitLeft = (candidateMinVisibleIndex - lineWidth);
            int visibleIndexLimitRight = (visibleIndexLimitLeft + _cells.Length);    // Open interval
            int changedSign = System.Math.Sign(candidateMinVisibleIndex - _minVisibleIndex);
            int indexOffset = changedSign * System.Math.Max(changedSign * (candidateMinVisibleIndex - _minVisibleIndex), _cells.Length);

            foreach (UIRingCell cell in _cells)
            {
                int siteIndex = cell.GetSiteIndex();

                bool needReset = siteIndex < visibleIndexLimitLeft || siteIndex >= visibleIndexLimitRight;
                if (needReset == true)
                {
                    int newSiteIndex = siteIndex + indexOffset;
                    cell._SetSiteIndex(newSiteIndex);
                }
            }

            _minVisibleIndex = candidateMinVisibleIndex;
        }

        /// <summary>
        /// Starts GridSize sites before the last result and walks forward; the loop ends only when
        /// a site's range meets VisibleArea.
        /// </summary>
        private int _CaculateMinVisibleSiteIndex()
        {
            int siteIndex = _minVisibleIndex - GridSize; // Search left

            while (true)
            {
                Vector2 area = _behaviour.GetGridCellArea(siteIndex);
                if (VisibleArea.IsIntersectEx(area) == true)
                {
                    return siteIndex;
                }

                ++siteIndex;
            }
        }

        /// <summary>
        /// Debug dump that sorts _cells by site index in place, which changes the order Cells
        /// returns. It reports any gap in the sequence and logs each cell's site, grid index and
        /// visibility, breaking the line every Columns cells.
        /// </summary>
        private void _PrintLayout()
        {
            System.Array.Sort(_cells, (a, b) => { return a.GetSiteIndex().CompareTo(b.GetSiteIndex()); });

            StringBuilder log = new StringBuilder();

            int cachedIndex = _cells[0].GetSiteIndex() - 1;

            for (int index = 0; index < _cells.Length; index++)
            {
                UIRingCell cell = _cells[index];
                int siteIndex = cell.GetSiteIndex();

                if (cachedIndex + 1 != siteIndex)
                {
                    Console.Error.WriteLine("Bad site index!");
                }

                cachedIndex = siteIndex;

                log.Append(siteIndex);
                log.Append(">");
                log.Append(cell.GetGridIndex());
                log.Append(">");
                log.Append(cell.IsVisible ? "√" : "×");
                log.Append("  ");

                if ((index + 1) % Columns == 0)
                {
                    log.Append("\n");
                }
            }

            Console.Warning.WriteLine("Index[{0}]\n{1}", _minVisibleIndex, log);
        }

        private int _gridSize;

        private float _deltaScale;
        private float _deltaCenter;
        private float _heightFactor;

        private GameObject _cellPrefab;

        private UIScrollView _scrollView;
        private UICenterOnChild _centerOnChild;

        private bool _isVertical;
        private RingBehaviour _behaviour;

        /// <summary>
        /// Lowest site index whose range met the visible area at the last update.
        /// </summary>
        private int _minVisibleIndex;

        private UIRingCell[] _cells;
    }
}
