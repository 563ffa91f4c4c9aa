/*
 * Drives the window shown when a pet is obtained. Callers hand it the pet and a new-pet flag, and
 * it then makes the window visible. The lifecycle overrides only defer to the base controller.
 */
using UnityEngine;

using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIGetPetController : UIController<UIGetPetWindow, UIGetPetController>
    {
        public SinglePetInfo showpetinfo;
        public bool isNewPet;

        protected override void _OnLoadImpl()
        {
            base._OnLoadImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }

        /// <summary>
        /// Both fields are assigned before Visible is set, so they are already in place when
        /// showing starts.
        /// </summary>
        public void SetShowPet(SinglePetInfo showpetinfo_, bool isNewPet_)
        {
            showpetinfo = showpetinfo_;
            isNewPet = isNewPet_;
            Visible = true;
        }

        protected override string _WindowResource
        {
            get
            {
                return "uiprefab/new_hand1";
            }
        }
    }
}
