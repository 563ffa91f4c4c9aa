/*
 * Binds the pet constellation vice star window to its prefab resource, forwards per-frame ticks to
 * it and opens it for a main star career and vice star position; the lifecycle overrides only
 * defer to the base class.
 */
using UnityEngine;

using Client.UI.Window;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIPetConstellationViceStarController : Unique.UIEngine.UIController<UIPetConstellationViceStarWindow, UIPetConstellationViceStarController>
    {
        public UIPetConstellationViceStarController()
        {
        }

        protected override string _WindowResource { get { return "window/ui_window_pet_constellation_vice_star";} }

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
            // Ticks are skipped until a window instance exists.
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        public void Open(PetCareerEnum mainStarPetCareer, int viceStarPosition)
        {
            // _window is dereferenced without a check, so the window must be loaded before Open is
            // called.
            _window.Open(mainStarPetCareer, viceStarPosition);
        }
    }
}
