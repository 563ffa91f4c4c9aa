/*
 * Forwards per-frame ticks and open requests to the peer skill window, which holds all of the
 * display logic; each lifecycle override only calls the base, and the window resource name
 * returned is an empty string.
 */
using Client.UI.Window;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIPetConstellationPeerSkillController : UIController<UIPetConstellationPeerSkillWindow, UIPetConstellationPeerSkillController>
    {
        public UIPetConstellationPeerSkillController()
        {
        }

        protected override string _WindowResource
        {
            get { return ""; }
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
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        /// <summary>
        /// Until the window exists the request is dropped, not queued, so a later show will not
        /// replay these arguments.
        /// </summary>
        public void Open(PetCareerEnum petCareer, int viceStarPosition1, int viceStarPosition2)
        {
            if (_window != null)
            {
                _window.Open(petCareer, viceStarPosition1, viceStarPosition2);
            }
        }
    }
}
