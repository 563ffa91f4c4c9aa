/*
 * Controller for the pet mutation window. It supplies the window resource to the UIController base
 * and passes every lifecycle hook to the base unchanged. Per-frame ticks are forwarded to the
 * window only once that window exists.
 */
using Client.UI.Controller;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIPetInfoMutateController : UIController<Window.UIPetInfoMutateWindow, UIPetInfoMutateController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "UIPetRoomMate";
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
            // Ticks are ignored until the base has a window instance to forward to.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
        #endregion
    }
}
