/*
 * Tip window with a single button. Once the window is initialised, a click asks the stage unit
 * manager to interact with its current object.
 */
using Client.StageUnits;

namespace Client.UI.Controller
{
    public class UIGadgetTipWindow : Unique.UIEngine.UIWindow<UIGadgetTipWindow, UIGadgetTipController>
    {
        public static class Layout
        {
            public const string triggerButton = "uigadgettip_button";
        }


        protected override void _InitialiseImpl()
        {
            _RegisterButtonClick(Layout.triggerButton, _OnTriggerButtonClicked);
            base._InitialiseImpl();
        }

        private void _OnTriggerButtonClicked(UnityEngine.GameObject go)
        {
            ClientStageUnitManager.Instance.InteractWithCurrentObject();
        }
    }
}
