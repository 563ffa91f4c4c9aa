/*
 * Base class for controllers that have no window of their own and draw lines from a
 * UISingleLineTextWindow's pool instead. The window-related members are stubbed: loading returns
 * an empty web node, unloading and auto-unload do nothing, Visible always reads true and ignores
 * writes, and nothing is exported to Lua. Subclasses get a spawn/recycle pair and the UI camera,
 * all usable only after OnLoad.
 */
using System;
using Client.UI.Window;
using UnityEngine;
using Unique;
using Unique.Web;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UISingleLineTextControllerAdptor : UIControllerBase, ILuaControllerBase, ILuaController
    {
        private Camera _uiCamera;
        private UISingleLineTextWindow _pool;

        #region Fake ControllerBase.

        /// <summary>
        /// Neither event is raised anywhere in this class.
        /// </summary>
        public event Action<bool> beforeVisibleChanged;

        public event Action<ILuaWindow> onWindowLoaded;

        protected override string _WindowResource
        {
            get { return string.Empty; }
        }

        public override Type WindowType
        {
            get { return null; }
        }

        public override void UnloadUI()
        {
        }

        public override void SetAutoUnload(bool value)
        {
        }

        public override IWebNode LoadUI(Action onCreated = null)
        {
            return EmptyWebNode.Instance;
        }

        public void OnLoad(UISingleLineTextWindow pool)
        {
            // The base load step runs before the pool and camera are stored.
            _OnLoad();
            _pool = pool;
            // The camera is chosen by reading the window GameObject's layer as a UILayer, so lines
            // are placed with the camera for that layer.
            _uiCamera = UICameraManager.Instance.GetUICamera((UILayer)pool.gameObject.layer);
        }

        protected override void _OnDisposeImpl()
        {
            // After this, _Spawn and _Recycle have no pool to use; the pool itself belongs to the
            // window.
            _pool = null;

            base._OnDisposeImpl();
        }

        protected UISingleLineText _Spawn()
        {
            return _pool.Spawn();
        }

        protected void _Recycle(ref UISingleLineText item)
        {
            _pool.Recycle(ref item);
        }

        protected Camera _UICamera
        {
            get
            {
                return _uiCamera;
            }
        }

        /// <summary>
        /// Writes are ignored, so showing or hiding is handled per line rather than per controller.
        /// </summary>
        public override bool Visible
        {
            get { return true; }
            set { }
        }

        public override bool VisibleOnly
        {
            get { return true; }
            set { }

        }

        #endregion

        public ILuaWindow GetWindow()
        {
            return null;
        }

        public override bool ExportToLua
        {
            get
            {
                return false;
            }
        }
    }
}
