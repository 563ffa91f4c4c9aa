/*
 * Controls the fight-pet window: it names the window resource to load, forwards each Tick and the
 * host-player visibility and training calls to the window, and leaves loading, showing, hiding and
 * disposal to the base controller.
 */
using UnityEngine;
using Unique.UIEngine;

namespace Client
{
    public class UIFightPetController : UIController<UIFightPetWindow, UIFightPetController>
    {
        protected override string _WindowResource
        {
            get { return "Russia_UIFightPet"; }
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        protected override void _OnLoadImpl()
        {
            base._OnLoadImpl();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }


        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
            this._window.Tick(deltaTime);
        }

        public void SetHostPlayerVisible(bool active)
        {
            this._window.SetHostPlayerVisible(active);
        }


        /// <summary>
        /// Unlike SetHostPlayerVisible, checks that the window exists before forwarding.
        /// </summary>
        public void SetInTraining()
        {
            if (this._window != null)
            {
                this._window.SetInTraining();
            }
        }
    }
}
