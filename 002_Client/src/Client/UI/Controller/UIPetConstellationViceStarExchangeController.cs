/*
 * Controller for the vice-star exchange window, loaded from its prefab path. Open hands both
 * career and position pairs straight to the window, and Tick passes on frame time only once the
 * window exists. Its lifecycle overrides add nothing beyond the base behaviour.
 */
using System;

using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;
using Metadata;

namespace Client.UI.Controller
{
    public class UIPetConstellationViceStarExchangeController : UIController<UIPetConstellationViceStarExchangeWindow, UIPetConstellationViceStarExchangeController>
    {
        protected override String _WindowResource
        {
            get
            {
                return "@Gui/Prefabs/UIPetConstellationViceStarExchangeWindow";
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

        /// <summary>
        /// This expects the window to be loaded already. Tick checks the window for null, but this
        /// method does not.
        /// </summary>
        public void Open(PetCareerEnum petCareer1, Int32 viceStarPosition1, PetCareerEnum petCareer2, Int32 viceStarPosition2)
        {
            _window.Open(petCareer1, viceStarPosition1, petCareer2, viceStarPosition2);
        }

        public override void Tick(Single deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }
    }
}
