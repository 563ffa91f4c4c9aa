using System;

using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    /// <summary>
    /// Controller for the main star preview window. It forwards Open and Tick calls to the window.
    /// </summary>
    public class UIPetConstellationMainStarPreviewController : UIController<UIPetConstellationMainStarPreviewWindow, UIPetConstellationMainStarPreviewController>
    {
        protected override String _WindowResource
        {
            get
            {
                return "@Gui/Prefabs/UIPetConstellationMainStarPreviewWindow";
            }
        }

        /// <summary>
        /// Tick is skipped when _window is null.
        /// </summary>
        public override void Tick(Single deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

        public void Open(PetCareerEnum mainStarPetCareer)
        {
            _window.Open(mainStarPetCareer);
        }
    }
}
