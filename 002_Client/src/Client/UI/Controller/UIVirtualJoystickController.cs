/*
 * Drives the on-screen virtual joystick window each frame. While the window exists and is visible,
 * it lets the window lay itself out, then forwards the left-axis direction and position from
 * VirtualJoystick to it. The auto-hide flag is kept here so it can be passed to the window both
 * when it changes and when the window first builds its move widget.
 */
using Unique.UIEngine;
using UITexture = global::UITexture;
using Color = UnityEngine.Color;
using GameObject = UnityEngine.GameObject;
using Texture = UnityEngine.Texture;
using Unique;
using Metadata;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public class UIVirtualJoystickController : UIController<UIVirtualJoystickWindow, UIVirtualJoystickController>
    {
        public UIVirtualJoystickController()
        {
            // Starts at 1, so the first visible Tick decrements it to 0 and calls AdjustPosition.
            // Later ticks keep it at or below 0, and the window ignores repeat calls once its
            // widget exists.
            _adjusted = 1;
        }

        protected override string _WindowResource
        {
            get { return "UIWindow_VJ"; }
        }
        
        public void SetAutoHide(bool autoHide)
        {
            _auto_hide = autoHide;
            if (_window != null)
            {
                _window.SetAutoHide(_auto_hide);
            }
        }

        public override void Tick(float deltaTime)
        {
            if (_window == null || !Visible)
            {
                return;
            }

            if ((--_adjusted) <= 0)
            {
                _window.AdjustPosition(_auto_hide);
            }

            _window.SetMoveButtonPos_Mobile(VirtualJoystick.GetLeftAxisDirection(), VirtualJoystick.GetLeftAxisPosition());
        }

        protected override void _OnLoadImpl()
        {
            // 设置控制半径
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            // This is a static field, so the value applies across UIMoveWidget rather than to one
            // widget instance.
            UIMoveWidget.radius_cm = config.VirtualController.VirtualControllerInnerSize_cm;
        }

        private int _adjusted;
        private bool _auto_hide;
    }
}
