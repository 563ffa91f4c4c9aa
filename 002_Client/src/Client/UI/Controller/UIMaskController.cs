/*
 * Controller for the mask window. It loads the "ConnectUIWindow" prefab through its base
 * controller and forwards label changes and per-frame ticks to UIMaskWindow, which holds the
 * delayed display logic.
 */
using Client.UI.Window;
using Unique.UIEngine;

namespace Client.UI.Controller
{

    public class UIMaskController : UIController<UIMaskWindow, UIMaskController>
    {
        protected override string _WindowResource
        {
            get { return "AppMobile/UIPrefab/ConnectUIWindow"; }
        }

        public void SetLabel(string content)
        {
            if (_window != null)
            {
                _window.SetLabel(content);
            }
        }


        /// <summary>
        /// Forwarding the tick is what advances the window's delay timer. Without it, the loading
        /// panel never switches on in Common mode.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
        protected override void _OnLoadImpl()
        {
        }

        protected override void _OnDisposeImpl()
        {
        }

        protected override void _OnShowImpl()
        {
        }

        protected override void _OnHideImpl()
        {
        }
    }
}
