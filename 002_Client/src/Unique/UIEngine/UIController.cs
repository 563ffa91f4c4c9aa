using System;
using System.Collections.Generic;
using Unique.Web;

namespace Unique.UIEngine
{
    /// <summary>
    /// Controller of one window type. It loads the window through UIWindowManager from
    /// _WindowResource, keeps it in _window and shows, hides and unloads it.
    /// </summary>
    public abstract class UIController<WindowChild, ControllerChild> : UIControllerBase, ILuaController
        where WindowChild : UIWindow<WindowChild, ControllerChild>
        where ControllerChild : UIController<WindowChild, ControllerChild>, new()
    {
        protected WindowChild _window;

        private IWebNode _loadingNode;
        private List<Action> _onCreatedList;
        private bool _autoUnload;

        public event Action<bool> beforeVisibleChanged;
        public event Action<ILuaWindow> onWindowLoaded;

        public ILuaWindow GetWindow()
        {
            return _window;
        }

        public override Type WindowType
        {
            get { return typeof(WindowChild); }
        }

        /// <summary>
        /// A loaded window answers at once with an empty node; a load under way takes the callback
        /// and returns the same node. onCreated runs after _OnLoadImpl and the create event.
        /// </summary>
        public override IWebNode LoadUI(Action onCreated = null)
        {
            if (_window != null)
            {
                if (onCreated != null)
                {
                    onCreated();
                }
                return EmptyWebNode.Instance;
            }

            if (_onCreatedList == null)
            {
                _onCreatedList = new List<Action>();
            }
            if (onCreated != null)
            {
                _onCreatedList.Add(onCreated);
            }
            if (_loadingNode != null)
            {
                return _loadingNode;
            }

            _loadingNode = UIWindowManager.Instance.CreateUIWindow<WindowChild>(_WindowResource, _OnWindowCreated);
            return _loadingNode;
        }

        private void _OnWindowCreated(WindowChild window)
        {
            _loadingNode = null;
            var callbacks = _onCreatedList;
            _onCreatedList = null;
            if (window == null)
            {
                return;
            }

            _window = window;
            Inited = true;
            _OnLoad();
            if (onWindowLoaded != null)
            {
                onWindowLoaded(_window);
            }
            if (callbacks != null)
            {
                foreach (var callback in callbacks)
                {
                    callback();
                }
            }
        }

        public override void UnloadUI()
        {
            if (_loadingNode != null)
            {
                _loadingNode.Kill();
                _loadingNode = null;
                _onCreatedList = null;
            }
            if (_window == null)
            {
                return;
            }

            UIWindowBase window = _window;
            _window = null;
            Inited = false;
            UIWindowManager.Instance.DestroyUIWindow(ref window);
        }

        /// <summary>
        /// With auto unload on, hiding the window also unloads it.
        /// </summary>
        public override void SetAutoUnload(bool value)
        {
            _autoUnload = value;
        }

        /// <summary>
        /// False while no window is loaded; setting it then does nothing. Listeners are told
        /// before the window changes, the controller's show or hide hook runs after it.
        /// </summary>
        public override bool Visible
        {
            get { return _window != null && _window.Visible; }
            set
            {
                if (_window == null)
                {
                    return;
                }
                if (beforeVisibleChanged != null)
                {
                    beforeVisibleChanged(value);
                }
                _window.Visible = value;
                if (value)
                {
                    _OnShow();
                }
                else
                {
                    _OnHide();
                    if (_autoUnload)
                    {
                        UnloadUI();
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the window alone, without the controller's hooks and events.
        /// </summary>
        public override bool VisibleOnly
        {
            get { return Visible; }
            set
            {
                if (_window != null)
                {
                    _window.Visible = value;
                }
            }
        }

        /// <summary>
        /// Listeners hear of the destruction first, then the window goes with the controller.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            UnloadUI();
        }
    }
}
