/*
 * Spawns and recycles floating scene text items, cloned from the window's T_BloodBar prototype
 * through a game-object pool. _InitialiseImpl detaches the prototype, builds the pool and prepares
 * the per-item initializer. Spawn and Recycle go through that pool, and _DisposeImpl releases it.
 */
using System;
using UnityEngine;
using Unique.UIEngine;
using Client.Character;
using Client.UI.Controller;

namespace Client.UI.Window
{
    public class UISceneTextWindow : UIWindow<UISceneTextWindow, UISceneTextController>
    {
        [UILayoutAttribute]
        public static class Layout
        {
            public static readonly string PrototypeName = "T_BloodBar";
        }

        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }

        protected override void _InitialiseImpl()
        {
            Transform prototype = this._GetControlByResourceID<Transform>(Layout.PrototypeName);
            if (null != prototype)
            {
                // Detaching the prototype and resetting its transform keeps its placement out of
                // the clones; the initializer parents each spawned item back under the window.
                prototype.gameObject.transform.parent = null;
                prototype.gameObject.transform.position = Vector3.zero;
                prototype.gameObject.transform.localScale = Vector3.one;

                _pool = new MBGameObjectPool<UISceneText>(prototype.gameObject, isPrepareItems: true);
            }

            _initializer = st =>
            {
                UIWindowBase.SetParent(st.transform, this._transform);
                st.transform.localScale = Vector3.one;
                st.Initialise();
                // An ID is assigned only while ControlID is 0, so a recycled item keeps its first
                // ID. The static counter starts at 1 and is shared by every window instance.
                if (st.ControlID == 0)
                {
                    st.ControlID = _NextID++;
                }
            };
        }

        protected override void _DisposeImpl()
        {
            if (null != this._pool)
            {
                this._pool.Dispose();
                this._pool = null;
            }
        }

        public UISceneText Spawn()
        {
            return this._pool.Spawn(_initializer);
        }

        public void Recycle(ref UISceneText item)
        {
            this._pool.Recycle(item);
            // The caller's reference is cleared through ref, so the recycled item is not reused by
            // mistake.
            item = null;
        }

        private MBGameObjectPool<UISceneText> _pool;
        private Action<UISceneText> _initializer;

        private static int _NextID = 1;
    }
}
