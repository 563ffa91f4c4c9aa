/*
 * Hooks the again button to the controller's ResetGame when initialised and unhooks it on dispose.
 * The window starts hidden and stays so until the controller makes it visible once its boss-death
 * counter ends.
 */
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Client;

namespace Client.UI.Window
{
    public class UIAgainWindow : UIWindow<UIAgainWindow, UI.Controller.UIAgainController>
    {

        private GameObject _goAgain;

        protected override void _InitialiseImpl()
        {
            _goAgain = _GetControlByResourceID<UIButton>(UIWidgetResourceID.widget_btn_again).gameObject;
            UIEventListener.Get(_goAgain).onClick += _OnClickBtnAgain;
            gameObject.SetActive(false);
        }

        protected override void _DisposeImpl()
        {
            UIEventListener.Get(_goAgain).onClick -= _OnClickBtnAgain;
        }


        private void _OnClickBtnAgain(GameObject go)
        {
            _controller.ResetGame();
        }
    }
}
