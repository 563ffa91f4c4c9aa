/*
 * Passes the tick and the open request on to the result window, and drops both while no window
 * exists.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Unique.Web;
using Client.UI.Window;

namespace Client.UI.Controller
{
    /// <summary>
    /// Drives the main-star result window. It forwards the per-frame tick and the open signal, and
    /// does nothing while the window is not loaded.
    /// </summary>
    public class UIPetConstellationMainStarResultController : UIController<UIPetConstellationMainStarResultWindow, UIPetConstellationMainStarResultController>
    {
        public UIPetConstellationMainStarResultController()
        {
            
        }

        /// <summary>
        /// The name the base UIController loads the window from.
        /// </summary>
        protected override string _WindowResource
        {
            get
            {
                return "Window_UIPetConstellationMainStarResult";
            }
        }

        public override void Tick(float deltaTime)
        {
            // The null check makes a tick before loading or after disposal a no-op.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        /// <summary>
        /// A call made while the window is missing is lost, not queued, so it has to come after
        /// loading.
        /// </summary>
        public void CouldOpen()
        {
            if (_window != null)
            {
                _window.CouldOpen();
            }
        }

        /// <summary>
        /// These lifecycle overrides only call the base, so behaviour matches UIController's.
        /// </summary>
        protected override void _OnLoadImpl()
        {
            base._OnLoadImpl();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }
    }
}
