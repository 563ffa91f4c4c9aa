/*
 * Controller for the pet guide overlay window, loaded from its Window/PetsWindow resource path.
 * Apart from the pass-through lifecycle overrides, it forwards guide animation requests to the
 * window.
 */
using Client.UI.Window;
using Lua;
using UnityEngine;

namespace Client
{
    namespace UI.Controller
    {
        public class UIPetsGuideController : global::Unique.UIEngine.UIController<UIPetsGuideWindow, UIPetsGuideController>
        {
            protected override string _WindowResource { get { return "Window/PetsWindow/UIPetsGuideWindow"; } }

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

            public override void PlayGuideAnim(string anim, bool particle_active, int wrapMode)
            {
                // A request made before the window exists is dropped here, so callers have to
                // repeat it once loading is done.
                if (_window != null)
                {
                    _window.PlayGuideAnim(anim, particle_active, wrapMode);
                }
            }
        }
    }
}
