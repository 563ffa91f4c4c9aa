/*
 * Vertical ring math: positions are y values measured from the panel clip offset that
 * ResetPosition records, sites run downward into negative y, and each row holds Columns
 * consecutive site indices.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    internal class RingBehaviourV : RingBehaviour
    {
        public RingBehaviourV(UIRing ring) : base(ring)
        {
            _panel = ring.Panel;
            _gridHeight = ring.CellHeight * ring.Rows;

            ResetPosition();
        }

        public override UIRingCell CreateRingCell(Transform transform)
        {
            return new UIRingCellV(this, transform);
        }
        
        public override Vector2 UpdateVisibleArea()
        {
            // The visible range ends at the scrolled distance and reaches down across all visible
            // rows, CellHeight times Rows.
            float maxY = GetMovedDistance();
            float minY = maxY - _gridHeight;

            return new Vector2(minY, maxY);
        }

        public override Vector2 GetGridCellArea(int siteIndex)
        {
            int cellHeight = _ring.CellHeight;
            // The range comes back as (lower, upper): with Columns 2 and CellHeight 50, site 5
            // gives -5 / 2 = -2, so the range is -150 to -100.
            int minY = (-siteIndex) / _ring.Columns * cellHeight;
            int maxY = minY - cellHeight;

            return new Vector2(maxY, minY);
        }

        public override int SetGridSize(int candidateSize)
        {
            // Rounds up to whole rows, then to at least the cell count: with Columns 3 and a
            // candidate of 7, 7 / 3 = 2 and 6 differs from 7, so the size is 9 unless there are
            // more cells.
            int columns = _ring.Columns;
            UIRingCell[] cells = _ring.Cells;

            int packageCount = candidateSize / columns;
            int packageRemainder = packageCount * columns;

            int gridSize = (packageRemainder != candidateSize) ? (packageRemainder + columns) : candidateSize;

            // At least one grid
            gridSize = Mathf.Max(cells.Length, gridSize);
            
            return gridSize;
        }

        public override void ResetPosition()
        {
            // Records the current y clip offset as the zero point for GetMovedDistance.
            _rawClipOffset = _panel.clipOffset.y;
        }

        public override float GetMovedDistance()
        {
            return (_panel.clipOffset.y - _rawClipOffset);
        }

        private UIPanel _panel;
        private float _gridHeight;

        private float _rawClipOffset;
    }
}
