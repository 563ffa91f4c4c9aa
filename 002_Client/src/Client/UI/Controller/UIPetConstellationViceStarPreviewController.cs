/*
 * Controller for the vice-star preview window, loaded from its prefab path. It passes a main-star
 * career and a vice-star position to the window's Open, and relays Tick only while the window
 * exists. Its lifecycle overrides only call the base class.
 */
using System;

using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIPetConstellationViceStarPreviewController : UIController<UIPetConstellationViceStarPreviewWindow, UIPetConstellationViceStarPreviewController>
    {
        protected override String _WindowResource
        {
            get
            {
                return "@Gui/Prefabs/UIPetConstellationViceStarPreviewWindow";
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

        public override void Tick(Single deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        /// <summary>
        /// The position is passed through unchanged; no range check happens at this level.
        /// </summary>
        public void Open(PetCareerEnum mainStarPetCareer, Int32 viceStarPosition)
        {
            _window.Open(mainStarPetCareer, viceStarPosition);
        }
    }
}
