/*
 * Lays out one cell of a vertically scrolling ring. Its base y comes from its site, and Update
 * shrinks it geometrically with its distance from the center, pulls it toward the center on y, and
 * shifts it on x in proportion to the distance.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    internal class UIRingCellV : UIRingCell
    {
        public UIRingCellV(RingBehaviour behaviour, Transform transform) : base(behaviour, transform)
        {
            _cellHeight = _ring.CellHeight;
        }

        public override void Update()
        {
            float scaleFactor = _ring.DeltaScale;

            // Distance from the center along y, with the scroll added; a scaleExponent of 1 means
            // one cell height away.
            float deltaY = -(_siteIndex - _ring.DeltaCenter) * _cellHeight;
            float gridY = deltaY + _behaviour.GetMovedDistance();

            float scaleExponent = Mathf.Abs(gridY) / _cellHeight;
            float cellScale = Mathf.Pow(scaleFactor, scaleExponent);

            // Taken from the distance before the pull below, so the x shift grows linearly:
            // HeightFactor 20 at two cells away gives 40.
            float offsetX = scaleExponent * _ring.HeightFactor;
            // With DeltaScale 0.9 and gridY one height, the scale is 0.9 and the pull is 0.95
            // heights, leaving 0.05; UIRing keeps DeltaScale inside (0, 1), so 1 - scaleFactor
            // never reaches 0.
            gridY = gridY -
                    (
                        Mathf.Sign(gridY) *
                        (
                            0.5f +
                            scaleFactor * (1 - cellScale) / (1 - scaleFactor) -
                            cellScale * 0.5f)
                        ) *
                       _cellHeight;

            // The transform is written only when either offset has moved more than half a unit
            // since the last write; both start at 0.
            float interval = 0.5f;
            if(Mathf.Abs(_lastDeltaX - offsetX) > interval ||
               Mathf.Abs(_lastDeltaY - gridY) > interval)
            {
                _lastDeltaX = offsetX;
                _lastDeltaY = gridY;

                _transform.localScale = new Vector3(cellScale, cellScale, cellScale);
                _transform.localPosition = _rawLocalPosition + new Vector3(offsetX, gridY, 0.0f);
            }
        }

        /// <summary>
        /// Only a real change recomputes the grid index, the range and the base position (x 0, y
        /// from the site, z kept), then calls RefreshCell, so the handler sees the new grid index.
        /// </summary>
        internal override void _SetSiteIndex(int siteIndex)
        {
            int cachedSiteIndex = GetSiteIndex();

            if (cachedSiteIndex != siteIndex)
            {
                _siteIndex = siteIndex;
                _gridIndex = _CalculateGridIndex(siteIndex);
                _area = _behaviour.GetGridCellArea(siteIndex);

                _rawLocalPosition = _transform.localPosition;
                _rawLocalPosition.x = 0;
                _rawLocalPosition.y = (_cellHeight * siteIndex);
                _transform.localPosition = _rawLocalPosition;

                _ring.RefreshCell(this);
            }
        }

        /// <summary>
        /// Wraps the site into 0 to GridSize - 1: with GridSize 4, site -1 gives -1 and then 3.
        /// With GridSize 0, the site is returned unchanged.
        /// </summary>
        private int _CalculateGridIndex(int siteIndex)
        {
            int gridSize = _ring.GridSize;
            if(gridSize > 0)
            {
                int gridIndex = siteIndex % gridSize;
                if (gridIndex < 0)
                {
                    gridIndex += gridSize;
                }

                return gridIndex;
            }

            return siteIndex;
        }

        private float _cellHeight;
        private Vector3 _rawLocalPosition;

        private float _lastDeltaX;
        private float _lastDeltaY;
    }
}
