/*
 * Horizontal ring math: positions are x values measured from the panel clip offset that
 * ResetPosition records, and each column holds Rows consecutive site indices.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    internal class RingBehaviourH : RingBehaviour
    {
        public RingBehaviourH(UIRing ring) : base(ring)
        {
            _panel = ring.Panel;
            _gridWidth = ring.CellWidth * ring.Columns;

            ResetPosition();
        }

        public override UIRingCell CreateRingCell(Transform transform)
        {
            return new UIRingCellH(this, transform);
        }

        public override Vector2 UpdateVisibleArea()
        {
            // The visible range starts at the scrolled distance and spans all visible columns,
            // CellWidth times Columns.
            float minX = GetMovedDistance();
            float maxX = minX + _gridWidth;

            return new Vector2(minX, maxX);
        }

        public override Vector2 GetGridCellArea(int siteIndex)
        {
            // Integer division groups sites by column: with Rows 3 and CellWidth 100, site 7 gives
            // column 2 and the range 200 to 300.
            int cellWidth = _ring.CellWidth;
            int minX = siteIndex / _ring.Rows * cellWidth;
            int maxX = minX + cellWidth;

            return new Vector2(minX, maxX);
        }

        /// <summary>
        /// Rounds the candidate up to whole columns and never below the cell count: with Rows 3, a
        /// candidate of 10 gives 9, which differs from 10, so 12; with 15 cells the result is 15.
        /// </summary>
        public override int SetGridSize(int candidateSize)
        {
            int rows = _ring.Rows;
            UIRingCell[] cells = _ring.Cells;

            int packageCount = candidateSize / rows;
            int packageRemainder = packageCount * rows;

            int gridSize = (packageRemainder != candidateSize) ? (packageRemainder + rows) : candidateSize;

            // At least one grid
            gridSize = Mathf.Max(cells.Length, gridSize);

            return gridSize;
        }

        public override void ResetPosition()
        {
            // Records the current x clip offset as the zero point for GetMovedDistance.
            _rawClipOffset = _panel.clipOffset.x;
        }

        public override float GetMovedDistance()
        {
            return (_panel.clipOffset.x - _rawClipOffset);
        }

        private UIPanel _panel;
        private float _gridWidth;

        private float _rawClipOffset;
    }
}
