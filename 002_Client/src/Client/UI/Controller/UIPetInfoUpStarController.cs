/*
 * Controller for the pet star-up window: it loads the window from the newui/uipetupstar resource
 * and passes each frame's tick on to it, while its lifecycle overrides only call the base
 * implementations.
 */
namespace Client.UI.Controller
{
    using UnityEngine;

    using Client.UI.Window;
    using Metadata;
    using Unique.UIEngine;

    public class UIPetInfoUpStarController : UIController<UIPetInfoUpStarWindow, UIPetInfoUpStarController>
    {
        protected override string _WindowResource { get { return "newui/uipetupstar"; } }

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

        public override void Tick(float deltaTime)
        {
            // The window may not exist yet, so any tick that arrives before it is created is
            // dropped.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
