/*
 * Axis-specific strategy for UIRing: it makes the cell type for its axis, maps scroll distance and
 * site indices to ranges on that axis, rounds grid sizes up to whole lines, and measures scrolling
 * from a recorded clip offset.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    public abstract class RingBehaviour
    {
        public RingBehaviour(UIRing ring)
        {
            _ring = ring;
        }

        public UIRing GetRing()
        {
            return _ring;
        }

        public abstract UIRingCell CreateRingCell(Transform transform);

        public abstract Vector2 UpdateVisibleArea();

        public abstract Vector2 GetGridCellArea(int siteIndex);

        public abstract int SetGridSize(int candidateSize);

        public abstract void ResetPosition();

        public abstract float GetMovedDistance();

        protected UIRing _ring;
    }
}
