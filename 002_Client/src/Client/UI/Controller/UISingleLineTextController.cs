/*
 * Owns the window that holds the pool of text lines. When that window loads, it attaches the
 * fade-out and sequence controllers to it. Those two controllers load no window of their own; they
 * borrow this one's pool and camera and are destroyed when this controller is disposed.
 */
using Client.UI.Window;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UISingleLineTextController : UIController<UISingleLineTextWindow, UISingleLineTextController>
    {
        private UIFadeoutTextController _fadeoutController;
        private UISequenceTextController _sequenceController;

        protected override string _WindowResource
        {
            get { return UIResourcePath.SINGLE_LINE_TEXT; }
        }

        protected override void _OnLoadImpl()
        {
            _fadeoutController = UIControllerManager.Instance.GetController<UIFadeoutTextController>();
            _sequenceController = UIControllerManager.Instance.GetController<UISequenceTextController>();

            // OnLoad hands each sub-controller the window's pool and UI camera; it must precede
            // ManualInited and any ShowText call.
            _fadeoutController.OnLoad(_window);
            _sequenceController.OnLoad(_window);

            _fadeoutController.ManualInited();
            _sequenceController.ManualInited();

            base._OnLoadImpl();
        }

        public override void Dispose()
        {
            // The sub-controllers are destroyed first, then this controller's own disposal runs.
            UIControllerManager.Instance.DestroyController<UIFadeoutTextController>();
            UIControllerManager.Instance.DestroyController<UISequenceTextController>();

            base.Dispose();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }
    }
}
