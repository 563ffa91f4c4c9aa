/*
 * Controls the prologue screen from the System/UIPrologue resource. Show, hide and tick add
 * nothing of their own. PlayUIPrologue forwards its fade request to the window only when one is
 * loaded; otherwise the request is dropped silently.
 */
using Client.UI.Window;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIPrologueController : UIController<UIPrologueWindow, UIPrologueController>
    {
        protected override string _WindowResource
        {
            get
            {
                return "System/UIPrologue";
            }
        }

        /// <summary>
        /// Showing calls the base show handler.
        /// </summary>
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
        }

        public void PlayUIPrologue(Color from, Color to, float duration)
        {
            if(_window != null)
            {
                _window.PlayUIPrologue(from, to, duration);
            }
        }
    }
}
