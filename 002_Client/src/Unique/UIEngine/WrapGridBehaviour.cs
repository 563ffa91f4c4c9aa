/*
 * Maps a scrolling NGUI panel onto a reusable grid of cells along one axis. WrapGridAttachData
 * snapshots a panel's local position and clip offset so they can be put back later.
 * WrapGridBehaviour holds the grid and the cell parent. Its horizontal and vertical subclasses
 * turn the scroll position into a visible span, give each cell index its span, round the cell
 * count up to whole columns or rows, and place two 1x1 marker widgets at the ends. SetGridSize
 * must run before UpdateVisibleArea reads a scroll bar, and CheckCreateAnchor must run before
 * ResetAnchorPosition.
 */
using UnityEngine;

namespace Unique.UIEngine
{
	// panel 跟随卷轴技术支持
	public class WrapGridAttachData
	{
		public UIPanel mainPanel;
		private Vector3 _panelPos;
		private Vector3 _panelOffset;

		public WrapGridAttachData()
		{
		}

		/// <summary>
		/// Records the panel's current position and clip offset; must be called before
		/// ResetAttachData, which dereferences mainPanel.
		/// </summary>
		public void SetAttachData(UIPanel _panel)
		{
			mainPanel = _panel;
			_panelPos = mainPanel.transform.localPosition;
			_panelOffset = mainPanel.clipOffset;
		}

		/// <summary>
		/// Restores exactly the values captured by the last SetAttachData call, undoing any
		/// scrolling since then.
		/// </summary>
		public void ResetAttachData()
		{
			mainPanel.transform.localPosition = _panelPos;
			mainPanel.clipOffset = _panelOffset;
		}
	}

	public abstract class WrapGridBehaviour
	{
		private UIWrapGrid _grid;
		private Transform _cellParent;

		/// <summary>
		/// ReAttach is virtual, so a subclass override runs here, before the subclass constructor
		/// body.
		/// </summary>
		public WrapGridBehaviour(UIWrapGrid grid, Transform cellParent)
		{
			this.ReAttach(grid, cellParent);
		}

		/// <summary>rebind the wrap grid</summary>
		public virtual void ReAttach(UIWrapGrid grid, Transform cellParent)
		{
			_grid = grid;
			_cellParent = cellParent;
		}

		/// <summary>创建单元格事件绑定器</summary>
		public abstract UIWrapGridCell CreateGridCell(Transform transform);

		/// <summary>返回滚动区域的偏移区域</summary>
		public abstract Vector2 UpdateVisibleArea();

		/// <summary>单元格在滚动区域中的偏移值</summary>
		public abstract Vector2 GetGridCellArea(int gridIndex);

		/// <summary>设置卷轴宽度</summary>
		/// <returns>实际的gridWidth</returns>
		public abstract int SetGridSize(int candidateSize);

		/// <summary>在第一次初始化时创建卷轴锚点</summary>
		public abstract void CheckCreateAnchor();

		/// <summary>重置卷轴滚动条锚点</summary>
		public abstract void ResetAnchorPosition();

		// For Util
		protected Transform _CreateScrollBarBound(string name)
		{
			// Builds a child of the cell parent on the same layer, at unit scale, carrying a 1x1
			// UIWidget; the subclasses use two of these as end markers whose positions
			// ResetAnchorPosition sets.
			GameObject go = GameObjectCreator.New(name, name);
			go.layer = _cellParent.gameObject.layer;
			Transform trans = go.transform;
			trans.parent = _cellParent;
			trans.localScale = Vector3.one;
			UIWidget widget = go.AddComponent<UIWidget>();
			widget.SetDimensions(1, 1);
			return trans;
		}

		// For 子类
		public UIWrapGrid GetGrid()
		{
			return _grid;
		}
	}

	// 水平卷轴格子
	internal class WrapGridBehaviourH : WrapGridBehaviour
	{
		private UIPanel _panel;
		private UIProgressBar _scrollBar;
		private float _ratio;
		private float _gridWidth;
		private float _deltaLeftBound;

		private Transform _leftAnchor;
		private Transform _rightAnchor;

		public WrapGridBehaviourH(UIWrapGrid grid, Transform cellParent) : base(grid, cellParent) { }

		public override void ReAttach(UIWrapGrid grid, Transform cellParent)
		{
			base.ReAttach(grid, cellParent);
			_panel = grid.Panel;
			_gridWidth = grid.CellWidth * grid.Columns;
			// The clip offset at attach time becomes the zero point when there is no scroll bar,
			// so UpdateVisibleArea measures scrolling relative to it.
			_deltaLeftBound = _panel.clipOffset.x;

			UIScrollView sv = _panel.GetComponent(typeof(UIScrollView)) as UIScrollView;
			if (null != sv)
			{
				_scrollBar = sv.horizontalScrollBar;
			}
		}

		/// <summary>创建单元格事件绑定器</summary>
		public override UIWrapGridCell CreateGridCell(Transform transform)
		{
			return new UIWrapGridCellH(this, transform);
		}

		/// <summary>返回滚动区域的偏移区域</summary>
		public override Vector2 UpdateVisibleArea()
		{
			// With a scroll bar, the left edge is the bar value times _ratio; otherwise it is how
			// far the clip offset has moved since ReAttach. The span is CellWidth times Columns
			// wide.
			float min = !(null != _scrollBar) ? _panel.clipOffset.x - _deltaLeftBound : _ratio * _scrollBar.value;
			float max = min + _gridWidth;
			return new Vector2(min, max);
		}

		/// <summary>单元格在滚动区域中的偏移值</summary>
		public override Vector2 GetGridCellArea(int gridIndex)
		{
			UIWrapGrid grid = GetGrid();
			int width = grid.CellWidth;
			// Cells fill a column of Rows cells before moving right, so with 3 rows and a width of
			// 100, index 7 is in column 2 and spans 200 to 300.
			int offset = (gridIndex / grid.Rows) * width;
			return new Vector2(offset, offset + width);
		}

		/// <summary>设置卷轴宽度</summary>
		/// <returns>实际的gridWidth</returns>
		public override int SetGridSize(int candidateSize)
		{
			UIWrapGrid grid = GetGrid();
			int rows = grid.Rows;
			UIWrapGridCell[] cells = grid.Cells;

			int startGridSize = candidateSize / rows;
			int bestGridSize = startGridSize * rows;
			// Rounds up to a whole number of columns: a candidate of 10 with 3 rows gives 9, which
			// is short, so the result is 12.
			int actuallySize = (bestGridSize == candidateSize) ? candidateSize : bestGridSize + rows;

			// The result never falls below the number of existing cells, so every cell keeps a
			// slot.
			actuallySize = Mathf.Max(cells.Length, actuallySize);
			// _ratio is the content width minus the clip width, so it is positive when the content
			// is wider. For example, a clip of 300, 12 cells, 3 rows and a width of 100 give 400 -
			// 300 = 100. UpdateVisibleArea scales it by the scroll-bar value, and it stays 0
			// until this method runs.
			_ratio = ((actuallySize / grid.Rows) * grid.CellWidth) - _panel.baseClipRegion.z;

			return actuallySize;
		}

		/// <summary>在第一次初始化时创建卷轴锚点</summary>
		public override void CheckCreateAnchor()
		{
			// Without a scroll bar no anchors are made, and ResetAnchorPosition then does nothing.
			if (null != _scrollBar)
			{
				_leftAnchor = _CreateScrollBarBound("LeftAnchor");
				_rightAnchor = _CreateScrollBarBound("RightAnchor");
			}
		}

		public override void ResetAnchorPosition()
		{
			if (null != _leftAnchor && null != _rightAnchor)
			{
				UIWrapGrid grid = this.GetGrid();
				_leftAnchor.localPosition = new Vector3(grid.CellWidth * 0.5f, 0, 0);
				// With a width of 100, a GridSize of 12 and 3 rows, the anchors sit at 50 and 350,
				// the centres of the first and last columns; GridSize / Rows is integer division.
				_rightAnchor.localPosition = new Vector3((grid.CellWidth * ((grid.GridSize / grid.Rows) - 0.5f)), 0, 0);
			}
		}
	}

	// 垂直卷轴格子
	internal class WrapGridBehaviourV : WrapGridBehaviour
	{
		private UIPanel _panel;
		private UIProgressBar _scrollBar;
		private float _ratio;
		private float _gridHeight;
		private float _deltaTopBound;

		private Transform _topAnchor;
		private Transform _bottomAnchor;

		public WrapGridBehaviourV(UIWrapGrid grid, Transform cellParent) : base(grid, cellParent) { }

		public override void ReAttach(UIWrapGrid grid, Transform cellParent)
		{
			base.ReAttach(grid, cellParent);
			_panel = grid.Panel;
			_gridHeight = grid.CellHeight * grid.Rows;
			// Plays the same role as the horizontal left bound, on the y axis.
			_deltaTopBound = _panel.clipOffset.y;

			UIScrollView sv = _panel.GetComponent(typeof(UIScrollView)) as UIScrollView;
			if (null != sv)
			{
				_scrollBar = sv.verticalScrollBar;
			}
		}

		/// <summary>创建单元格事件绑定器</summary>
		public override UIWrapGridCell CreateGridCell(Transform transform)
		{
			return new UIWrapGridCellV(this, transform);
		}

		/// <summary>返回滚动区域的偏移区域</summary>
		public override Vector2 UpdateVisibleArea()
		{
			// Vertical content runs downward, so the scroll value sets the top edge and the span
			// extends CellHeight times Rows below it.
			float max = !(null != _scrollBar) ? _panel.clipOffset.y - _deltaTopBound : _ratio * _scrollBar.value;
			float min = max - _gridHeight;
			return new Vector2(min, max);
		}

		/// <summary>单元格在滚动区域中的偏移值</summary>
		public override Vector2 GetGridCellArea(int gridIndex)
		{
			UIWrapGrid grid = GetGrid();
			int height = grid.CellHeight;
			// Unary minus binds first and the division truncates toward zero: with 3 columns and a
			// height of 50, index 7 gives -7/3 = -2, an offset of -100 and a span of -150 to -100.
			int offset = (-gridIndex / grid.Columns) * height;
			return new Vector2(offset - height, offset);
		}

		/// <summary>设置卷轴高度</summary>
		/// <returns>实际的gridSize</returns>
		public override int SetGridSize(int candidateSize)
		{
			UIWrapGrid grid = GetGrid();
			int columns = grid.Columns;

			UIWrapGridCell[] cells = grid.Cells;
			int startGridSize = candidateSize / columns;
			int bestGridSize = startGridSize * columns;
			// Uses the same rounding as the horizontal case, by Columns instead of Rows.
			int actuallySize = (bestGridSize == candidateSize) ? candidateSize : bestGridSize + columns;

			actuallySize = Mathf.Max(cells.Length, actuallySize);
			// Clip height minus content height, using rows of Columns cells, so it is negative when
			// the content is taller.
			_ratio = _panel.baseClipRegion.w - ((actuallySize / grid.Columns) * grid.CellHeight);

			return actuallySize;
		}

		public override void CheckCreateAnchor()
		{
			if (null != _scrollBar)
			{
				_topAnchor = _CreateScrollBarBound("TopAnchor");
				_bottomAnchor = _CreateScrollBarBound("BottomAnchor");
			}
		}

		public override void ResetAnchorPosition()
		{
			if (null != _topAnchor && null != _bottomAnchor)
			{
				UIWrapGrid grid = this.GetGrid();
				_topAnchor.localPosition = new Vector3(0, grid.CellHeight * 0.5f, 0);
				// Mirrors the horizontal right anchor, negated because rows run down the y axis.
				_bottomAnchor.localPosition = new Vector3(0, -(grid.CellHeight * ((grid.GridSize / grid.Columns) - 0.5f)), 0);
			}
		}
	}
}
