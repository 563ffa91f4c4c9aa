using System;
using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// A fixed number of cells made from one cell object: the object itself is cell 0, the others
    /// are its clones under the same parent. Refresh hands every cell to OnRefreshCell.
    /// </summary>
    public class UICloneGrid
    {
        public event Action<UICloneGrid, UICloneGridCell> OnRefreshCell;

        public UICloneGridCell[] Cells { get; private set; }

        public UICloneGrid(GameObject cell, int count)
        {
            Cells = new UICloneGridCell[count];
            for (int i = 0; i < count; i++)
            {
                GameObject go = i == 0 ? cell : UnityEngine.Object.Instantiate(cell, cell.transform.parent);
                Cells[i] = new UICloneGridCell(go.transform, i);
            }
        }

        public void Refresh()
        {
            if (OnRefreshCell == null)
            {
                return;
            }
            foreach (UICloneGridCell cell in Cells)
            {
                OnRefreshCell(this, cell);
            }
        }
    }

    /// <summary>One cell of a UICloneGrid: its object, its index and what the caller shows in it.</summary>
    public class UICloneGridCell
    {
        private readonly Transform _transform;
        private readonly int _gridIndex;

        public object DisplayObject { get; set; }

        public UICloneGridCell(Transform transform, int gridIndex)
        {
            _transform = transform;
            _gridIndex = gridIndex;
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        public int GetGridIndex()
        {
            return _gridIndex;
        }

        public void ClearDisplayObject()
        {
            DisplayObject = null;
        }
    }
}
