/*
 * Popup window that shows one gain hint by setting its label and restarting an alpha tween and a
 * position tween. On init it sets the controller's static s_duration to the alpha tween length
 * plus 0.1 s, so the controller waits for each fade to end before showing the next message.
 */
using UnityEngine;
using Unique.UIEngine;
namespace Client.UI.Window
{
    public class UIGainHintWindow : UIWindow<UIGainHintWindow, Controller.UIGainHintController>
    {
        private TweenAlpha _tweenAlpha;
        private TweenPosition _tweenPosition;
        private UILabel _label;

        protected override void _InitialiseImpl()
        {
            _tweenAlpha = _GetControlByResourceID<TweenAlpha>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT);
            _tweenPosition = _GetControlByResourceID<TweenPosition>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT);
            _label = _GetControlByResourceID<UILabel>((int)ResId.UILABEL);

            if (_tweenAlpha != null)
            {
                // Example: a 1.5 s fade gives s_duration 1.6.
                Controller.UIGainHintController.s_duration = _tweenAlpha.duration + 0.1f;
            }
        }

        public void ShowMessage(string s)
        {
            if (_label != null)
            {
                _label.SetTextEx(s);
            }

            _tweenAlpha.ResetToBeginningEx();
            _tweenPosition.ResetToBeginningEx();

            _tweenAlpha.PlayForwardEx();
            _tweenPosition.PlayForwardEx();
        }
    }
}
