/*
 * Hosts the pool of text lines that the fade-out and sequence controllers draw from.
 * Initialisation detaches the prototype from the layout and builds the pool from it. Each spawned
 * line is parented under this window and initialised by _initializer. Without a prototype there is
 * no pool: Spawn returns null and Recycle only runs the item's pre-recycle step.
 */
using System;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    public class UISingleLineTextWindow : UIWindow<UISingleLineTextWindow, UISingleLineTextController>
    {
        [UILayout]
        new public static class Layout
        {
            public static readonly string PrototypeName;
        }

        private MBGameObjectPool<UISingleLineText> _pool;
        Action<UISingleLineText> _initializer;

        protected override void _InitialiseImpl()
        {
            var protoTrans = _GetControlByResourceID<Transform>(Layout.PrototypeName);

            if (protoTrans != null)
            {
                // The prototype is taken out of the window's hierarchy, with a zero position and
                // unit scale, before it becomes the pool's template.
                protoTrans.gameObject.transform.parent = null;
                protoTrans.gameObject.transform.position = Vector3.zero;
                protoTrans.gameObject.transform.localScale = Vector3.one;

                _pool = new MBGameObjectPool<UISingleLineText>(protoTrans.gameObject, true);
            }

            // Used by the pool on spawn; its scale reset follows the reparenting, and the line's
            // own Initialise runs last.
            _initializer = (st) =>
                {
                    var trans = st.gameObject.transform;
                    SetParent(trans, _transform);
                    trans.localScale = Vector3.one;
                    st.Initialise();
                };
        }

        protected override void _DisposeImpl()
        {
            if (_pool != null)
            {
                _pool.Dispose();
                _pool = null;
            }
        }

        public UISingleLineText Spawn()
        {
            if (_pool != null)
            {
                return _pool.Spawn(_initializer);
            }

            return null;
        }

        public void Recycle(ref UISingleLineText item)
        {
            if (_pool != null)
            {
                _pool.Recycle(item);
            }
            else
            {
                item.OnPreRecycle();
            }

            // The caller's variable is set to null in both branches, so it cannot keep using a
            // line that has been returned.
            item = null;
        }

        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }
    }
}
