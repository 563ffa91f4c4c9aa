/*
 * Binds the pet brief window to its prefab resource name and forwards each frame's tick to that
 * window when one exists. The load, dispose, show and hide hooks only defer to the base
 * controller.
 */
using Lua;
using Unique.UIEngine;

using Client.UI.Window;
using Metadata;

namespace Client.UI.Controller
{
    public class UIPetInfoBriefController : UIController<UIPetInfoBriefWindow, UIPetInfoBriefController>
    {
        public UIPetInfoBriefController() : base()
        {
        }

        protected override string _WindowResource
        {
            get
            {
                return "UIPetInfoBrief_win";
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

        public override void Tick(float deltaTime)
        {
            // Ticks that arrive while no window instance is held are dropped rather than
            // dereferencing null.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
