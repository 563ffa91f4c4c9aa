/*
 * Controller for the pet detail window. It names the window resource for the UIController base and
 * passes each lifecycle hook straight to the base. Per-frame ticks go to the window only once it
 * exists. It also exposes a call that has the window's left panel play its pet-up effect.
 */
using Client.UI.Controller;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIPetInfoDetailController : UIController<Window.UIPetInfoDetailWindow, UIPetInfoDetailController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "UIPetInfoDetailRoom";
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
            // Ticks are dropped while no window instance exists.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
        #endregion

        /// <summary>
        /// Unlike Tick, this does not check _window, so it may only be called once the window has
        /// been created.
        /// </summary>
        public void PlayPetUpEffect()
        {
            _window.PlayPetUpEffect();
        }
    }
}
