/*
 * Controller for the pet resonance result window, loaded from its Window/PetsWindow resource path.
 * Each lifecycle override only calls the base implementation, so the screen's behaviour lives in
 * UIPetResonanceResultWindow.
 */
using Client.UI.Window;
using Lua;
using UnityEngine;

namespace Client
{
    namespace UI.Controller
    {
        public class UIPetResonanceResultController : global::Unique.UIEngine.UIController<UIPetResonanceResultWindow, UIPetResonanceResultController>
        {
            /// <summary>
            /// Resource path the base controller loads the window from.
            /// </summary>
            protected override string _WindowResource { get { return "Window/PetsWindow/UIPetResonanceResultWindow"; } }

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
}
