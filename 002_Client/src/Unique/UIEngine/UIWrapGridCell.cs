/*
 * Holds one pooled cell's transform, its current grid index and the area that index covers, with
 * subclasses for horizontal and vertical scrolling. UIWrapGrid assigns indices through
 * SetGridIndex, which moves the transform by the index difference, asks the behaviour for the new
 * area and raises the grid's refresh event; IsVisible tests that area against the grid's visible
 * area.
 */
using System;
using UnityEngine;
using Unique;
using Lua;

namespace Unique.UIEngine
{
    /// <summary> 滚动区域内视野对象
    /// </summary>
    [Wrappable]
    public abstract class UIWrapGridCell
    {
        /// <summary>
        /// Slot for caller data tied to the cell; nothing here reads it.
        /// </summary>
        public object DisplayObject;
        /// <summary>
        /// Place of the cell in the wrap cycle, managed by UIWrapGrid; it can move beyond GridSize
        /// while _gridIndex stays put.
        /// </summary>
        internal int _SiteIndex;
        protected WrapGridBehaviour _behaviour;
        protected UIWrapGrid _grid;
        /// <summary>
        /// 对应的grid cell
        /// </summary>
        protected Transform _transform = null;
        /// <summary>
        /// 本身占据的面积区域，且假设grung的索引顺序一定是从上到下，从左到右(对于vertialGridCell没有问题)
        /// </summary>
        protected Vector2 _area = Vector2.zero;
        /// <summary>
        /// 网格中的索引，
        /// </summary>
        protected int _gridIndex;

        internal abstract void SetGridIndex(int index);
        public UIWrapGridCell(WrapGridBehaviour behaviour, Transform transform)
        {
            // int.MinValue means no index yet, so the first SetGridIndex always runs and measures
            // its offset from index 0.
            _gridIndex = int.MinValue;
            _behaviour = behaviour;
            _grid = behaviour.GetGrid();
            _transform = transform;
        }
        /// <summary>带检测函数，不允许随意修改其index
        /// </summary>
        public int GetGridIndex()
        {
            return _gridIndex;
        }
        /// <summary>获取cell对应的对象
        /// 直接获取内部属性，外部函数通过属性set内部transform，暴露给外面的函数
        /// </summary>
        public Transform GetTransform()
        {
            return _transform;
        }
        public GameObject GetGameObject()
        {
            if (null != _transform)
                return _transform.gameObject;
            return null;
        }

        public override string ToString()
        {
            return String.Format(@"index is {0}, IsVisible {1}", _gridIndex, IsVisible);
        }

        /// <summary>是否为可见区域
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _grid.VisibleArea.IsIntersectEx(_area);
            }
        }
        /// <summary>原始Area位置
        /// </summary>
        public Vector2 Area
        {
            get
            {
                return _area;
            }
        }

        public void ClearDisplayObject()
        {
            DisplayObject = null;
        }
    }
    #region 类型继承
    class UIWrapGridCellH : UIWrapGridCell
    {
        public UIWrapGridCellH(WrapGridBehaviour behaviour, Transform transform)
            : base(behaviour, transform)
        { }
        internal override void SetGridIndex(int index)
        {
            int oldGridIndex = GetGridIndex();
            if (oldGridIndex != index)
            {
                _transform.name = index.ToString();
                Vector3 oldPos = _transform.localPosition;
                // Moves by whole columns: CellWidth 100, Rows 2, index 3 to 7 gives diff 4 and
                // xOffset 200. Because of integer division, only differences that are multiples of
                // Rows give exact column steps.
                int diffValue = index - (oldGridIndex == int.MinValue ? 0 : oldGridIndex);
                int xOffset = _grid.CellWidth * diffValue / _grid.Rows;
                _transform.localPosition = new Vector3(oldPos.x + xOffset, oldPos.y, oldPos.z);
                _gridIndex = index;
                _area = _behaviour.GetGridCellArea(index);

                // Raised after position and area are updated, so handlers see the new state.
                _grid.RefreshCell(this);
            }
        }
    }
    class UIWrapGridCellV : UIWrapGridCell
    {
        public UIWrapGridCellV(WrapGridBehaviour behaviour, Transform transform)
            : base(behaviour, transform)
        { }
        internal override void SetGridIndex(int index)
        {
            int oldGridIndex = GetGridIndex();
            if (oldGridIndex != index)
            {
                _transform.name = index.ToString();
                Vector3 oldPos = _transform.localPosition;
                // Vertical cells move down as the index grows: CellHeight 100, Columns 3, index 0
                // to 21 gives diff -21 and yOffset -700.
                int diffValue = (oldGridIndex == int.MinValue ? 0 : oldGridIndex) - index;
                int yOffset = _grid.CellHeight * diffValue / _grid.Columns;
                _transform.localPosition = new Vector3(oldPos.x, oldPos.y + yOffset, oldPos.z);
                _gridIndex = index;
                _area = _behaviour.GetGridCellArea(index);

                _grid.RefreshCell(this);
            }
        }
    }
    #endregion
}
