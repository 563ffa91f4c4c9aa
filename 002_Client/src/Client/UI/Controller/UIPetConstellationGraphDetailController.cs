/*
 * Binds the constellation graph detail window resource to the UI controller framework. Its
 * lifecycle overrides defer to the base class, and each tick is passed on to the window once it
 * exists.
 */
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIPetConstellationGraphDetailController : UIController<UIPetConstellationGraphDetailWindow, UIPetConstellationGraphDetailController>
    {
        protected override string _WindowResource { get { return "UIPetConstellationGraphDetailWindow"; } }

        protected override void _OnLoadImpl() { base._OnLoadImpl(); }
        protected override void _OnDisposeImpl() { base._OnDisposeImpl(); }
        protected override void _OnShowImpl() { base._OnShowImpl(); }
        protected override void _OnHideImpl() { base._OnHideImpl(); }

        /// <summary>
        /// Before the window is loaded, the tick is dropped.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
