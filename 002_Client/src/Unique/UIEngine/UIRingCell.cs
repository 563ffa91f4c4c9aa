/*
 * Base for one recycled ring cell. It holds the site index the ring assigned, the grid index
 * derived from it, and that site's range on the scroll axis, which IsVisible tests against the
 * ring's visible area. Subclasses set these in _SetSiteIndex and place the transform in Update.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    public abstract class UIRingCell
    {
        /// <summary>
        /// A free slot where the owner keeps whatever it shows in this cell.
        /// </summary>
        public object DisplayObject;

        public abstract void Update();

        public bool IsVisible
        {
            get
            {
                return _ring.VisibleArea.IsIntersectEx(_area);
            }
        }
        
        public UIRingCell(RingBehaviour behaviour, Transform transform)
        {
            // Starts at int.MinValue so that the first _SetSiteIndex with a real index counts as a
            // change.
            _siteIndex = int.MinValue;

            _behaviour = behaviour;
            _ring = behaviour.GetRing();

            _transform = transform;
        }

        public int GetSiteIndex()
        {
            return _siteIndex;
        }

        public int GetGridIndex()
        {
            return _gridIndex;
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        public override string ToString()
        {
            return string.Format("{0}, IsVisible:{1}", _gridIndex, IsVisible);
        }

        internal abstract void _SetSiteIndex(int index);

        protected RingBehaviour _behaviour;
        protected UIRing _ring;

        protected Transform _transform;
        protected Vector2 _area;
        protected int _gridIndex;
        protected int _siteIndex;
    }
}
