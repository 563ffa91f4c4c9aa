/*
 * Lays out one cell of a horizontally scrolling ring. Its base x comes from its site, and Update
 * shrinks it geometrically with its distance from the center, pulls it inward by a sum built from
 * that scale, and lifts it on y in proportion to the distance.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    internal class UIRingCellH : UIRingCell
    {
        public UIRingCellH(RingBehaviour behaviour, Transform transform) : base(behaviour, transform)
        {
            _cellWidth = _ring.CellWidth;
        }

        public override void Update()
        {
            float scaleFactor = _ring.DeltaScale;

            // Distance from the center along x, with the scroll added; a scaleExponent of 1 means
            // one cell width away.
            float deltaX = -(_siteIndex - _ring.DeltaCenter) * _cellWidth;
            float gridX = deltaX + _behaviour.GetMovedDistance();

            float scaleExponent = Mathf.Abs(gridX) / _cellWidth;
            float cellScale = Mathf.Pow(scaleFactor, scaleExponent);

            // With DeltaScale 0.9 and gridX one width, the scale is 0.9 and the pull is 0.5 + 0.9
            // - 0.45 = 0.95 widths, leaving 0.05; at gridX 0 the pull is 0 and the scale is 1.
            gridX = gridX -
                    (
                        Mathf.Sign(gridX) *
                        (
                            0.5f +
                            scaleFactor * (1 - cellScale) / (1 - scaleFactor) -
                            cellScale * 0.5f
                        ) *
                        _cellWidth
                    );

            float offsetY = scaleExponent * _ring.HeightFactor;

            // The transform is written only when either offset has moved more than half a unit
            // since the last write; both start at 0, so until then the cell keeps its base
            // position and its scale.
            float interval = 0.5f;
            if(Mathf.Abs(_lastDeltaX - gridX) > interval ||
               Mathf.Abs(_lastDeltaY - offsetY) > interval)
            {
                _lastDeltaX = gridX;
                _lastDeltaY = offsetY;

                _transform.localScale = new Vector3(cellScale, cellScale, cellScale);
                _transform.localPosition = _rawLocalPosition + new Vector3(gridX, offsetY, 0.0f);
            }
        }

        /// <summary>
        /// Only a real change recomputes the grid index, the range and the base position (x from
        /// the site, y 0, z kept), then calls RefreshCell, so the handler sees the new grid index.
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
                _rawLocalPosition.x = _cellWidth * siteIndex;
                _rawLocalPosition.y = 0;
                _transform.localPosition = _rawLocalPosition;

                _ring.RefreshCell(this);
            }
        }

        /// <summary>
        /// Wraps the site into 0 to GridSize - 1: with GridSize 10, site -3 gives a remainder of -3
        /// and then 7. With GridSize 0, the site is returned unchanged.
        /// </summary>
        private int _CalculateGridIndex(int siteIndex)
        {
            int gridSize = _ring.GridSize;

            if (gridSize > 0)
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

        private float _cellWidth;
        private Vector3 _rawLocalPosition;

        private float _lastDeltaX;
        private float _lastDeltaY;
    }
}
