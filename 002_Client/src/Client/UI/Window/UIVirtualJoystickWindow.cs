/*
 * Hosts the virtual joystick's move widget. It looks up the outline and centre sprites, builds the
 * UIMoveWidget lazily on the first AdjustPosition call, and forwards joystick input to it. In
 * auto-hide mode the outline is drawn at 20% opacity and turns fully white only while the left
 * axis is held; otherwise it stays white. Auto-hide also selects which default position offset the
 * widget uses.
 */
using Unique;
using Unique.UIEngine;
using IntVec2 = global::UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Color = UnityEngine.Color;
using Texture = UnityEngine.Texture;
using Client.UI.Controller;
using Metadata;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIVirtualJoystickWindow : UIWindow<UIVirtualJoystickWindow, UIVirtualJoystickController>
    {
        protected override void _InitialiseImpl()
        {
            _GetControlByResourceID("Sprite_VJControllerOutline", ref _control_outline);
            _GetControlByResourceID("Sprite_VJControllerCenter", ref _control_center);
            // The same outline resource is fetched again as a sprite, used only for tinting.
            _GetControlByResourceID("Sprite_VJControllerOutline", ref _control_color);
        }
        public void AdjustPosition(bool autoHide)
        {
            // Only the first call builds the widget; later calls return at once, so callers can
            // invoke this every frame.
            if(_moveWidget == null)
            {
                _moveWidget = new UIMoveWidget(_control_outline, _control_center);
                // Applied right after creation because an earlier SetAutoHide only stored the flag
                // while no widget existed.
                this.SetAutoHide(autoHide);
            }
        }

        public void SetAutoHide(bool autoHide)
        {
            _auto_hide = autoHide;
            if (_moveWidget != null)
            {
                // Auto-hide places the widget at (220, 180); the other mode uses (180, 180).
                _moveWidget.SetMoveControllerDefaultPosition(_auto_hide ? _s_mainCityOffset : _s_battleOffset);
                _control_color.SetColor(_auto_hide ? _s_hide_color : Color.white);
            }
        }

        public void SetMoveButtonPos_PC(UnityEngine.Vector2 joyStickDir)
        {
            if (_moveWidget != null)
            {
                _moveWidget.SetMoveButtonPos_PC(joyStickDir);
                _UpdateHideState();
            }
        }

        public void SetMoveButtonPos_Mobile(Vector2 axsDir, Vector2 axisPos)
        {
            if (_moveWidget != null)
            {
                _moveWidget.SetMoveButtonPos_Mobile(axsDir, axisPos);
                _UpdateHideState();
            }
        }

        private void _UpdateHideState()
        {
            bool holding = VirtualJoystick.IsLeftAxisHold();
            // The colour changes only when the hold state changes, so holding the axis over many
            // frames sets white just once. Because _last_moved starts false, the first hold
            // triggers the change.
            if(_auto_hide && holding != _last_moved)
            {
                if (holding)
                {
                    _control_color.SetColor(UnityEngine.Color.white);
                }
                else
                {
                    _control_color.SetColor(_s_hide_color);
                }
                _last_moved = holding;
            }
        }

        private static readonly Vector3 _s_mainCityOffset = new Vector3(220f, 180f, 0f);
        private static readonly Vector3 _s_battleOffset = new Vector3(180f, 180f, 0f);
        private static readonly Color _s_hide_color = new Color(1f, 1f, 1f, 0.2f); // 不透明度为20%
        private UIMoveWidget _moveWidget;
        private Transform _control_outline;
        private Transform _control_center;
        private bool _auto_hide;
        private UISprite _control_color;
        /// <summary>
        /// Hold state seen on the previous update, compared with the current one to detect press
        /// and release.
        /// </summary>
        private bool _last_moved;
    }
}
