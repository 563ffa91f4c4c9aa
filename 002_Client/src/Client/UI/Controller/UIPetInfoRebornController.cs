/*
 * Controller for the pet rebirth window. It names the resource the UIController base loads and
 * leaves every lifecycle hook to the base. Per-frame ticks are forwarded to the window only while
 * the window exists.
 */
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Controller
{
    public class UIPetInfoRebornController : UIController<Window.UIPetInfoRebornWindow, UIPetInfoRebornController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "UIPetRoomUpReborn";
            }
        }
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

        #region Tick
        public override void Tick(float deltaTime)
        {
            // A null window means it has not been created yet, so the tick is skipped.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
        #endregion
    }
}
