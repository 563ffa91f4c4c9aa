/*
 * Binds the constellation graph window resource to the UI controller framework. It forwards
 * per-frame ticks to the window, and it forwards requests to show or hide the window's right-top
 * and bottom panels.
 */
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIPetConstellationGraphController : UIController<UIPetConstellationGraphWindow, UIPetConstellationGraphController>
    {
        protected override string _WindowResource { get { return "UIPetConstellationGraphWindow"; } }

        protected override void _OnLoadImpl() { base._OnLoadImpl(); }
        protected override void _OnDisposeImpl() { base._OnDisposeImpl(); }
        protected override void _OnShowImpl() { base._OnShowImpl(); }
        protected override void _OnHideImpl() { base._OnHideImpl(); }

        /// <summary>
        /// Ticks reach the window only once the window instance exists, so ticks that arrive before
        /// loading do nothing.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        /// <summary>
        /// This method expects the window to be loaded, because _window is used directly here.
        /// </summary>
        public void SetRightTopActive(bool active)
        {
            _window.SetRightTopActive(active);
        }

        public void SetBottomActive(bool active)
        {
            _window.SetBottomActive(active);
        }
    }
}
