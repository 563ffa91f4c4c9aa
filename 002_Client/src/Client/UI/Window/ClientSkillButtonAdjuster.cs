/*
 * Provides two answers to the question of whether a touch position should be ignored for joystick
 * axis input. ClientSkillButtonAdjuster groups skill buttons into one primary button and two
 * lists, and answers with the base class's click-area test. UIIgnoreAxisRegionChecker answers by
 * raycasting against the UI layers from MessageBox up to ScreenDragSystemMax whose cameras are
 * enabled.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using static Unique.VirtualJoystick;
using Client.VirtualJoystickController;

namespace Client.UI.Window
{
    public class ClientSkillButtonAdjuster : Client.VirtualJoystickController.SkillButtonAdjuster, IIgnoreAxisRegionChecker
    {
        public ClientSkillButtonAdjuster(UIButton A, System.Collections.Generic.List<UIButton> BC, System.Collections.Generic.List<UIButton> XYZ) : base(A, BC, XYZ)
        {
        }

        public static ClientSkillButtonAdjuster Create(UIButton btnA,
                                                UIButton btnB,
                                                UIButton btnC,
                                                UIButton btnX,
                                                UIButton btnY)
        {
            var BC = new System.Collections.Generic.List<UIButton>();
            // Unity's bool conversion skips missing or destroyed buttons, so the lists hold only
            // live ones; btnA is passed through unchecked.
            if (btnB) BC.Add(btnB);
            if (btnC) BC.Add(btnC);
            var XYZ = new System.Collections.Generic.List<UIButton>();
            if (btnX) XYZ.Add(btnX);
            if (btnY) XYZ.Add(btnY);
            return new ClientSkillButtonAdjuster(btnA, BC, XYZ);
        }

        public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            return CheckClickArea(touchPosition);
        }
    }

    public class UIIgnoreAxisRegionChecker : IIgnoreAxisRegionChecker
    {
        public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            int ignoreLayerMask = 0;
            Ray ray = new Ray();
            // Covers the layers from MessageBox up to, but not including, ScreenDragSystemMax.
            for (UILayer layer = UILayer.MessageBox; layer < UILayer.ScreenDragSystemMax; layer++)
            {
                var cam = UICameraManager.Instance.GetUICamera(layer);
                if (cam && cam.enabled)
                {
                    // Each enabled camera adds its layer bit to the mask; for example, layers 10
                    // and 12 give 0x400 | 0x1000 = 0x1400.
                    ignoreLayerMask |= 1 << (int)layer;
                    // The ray is overwritten on each pass, so only the last enabled camera's ray
                    // is cast, against all collected layers.
                    ray = cam.ScreenPointToRay(touchPosition);
                }
            }
            const float kMaxDistance = 10.0f;
            // A mask of 0 means no camera was enabled and the touch is not ignored; otherwise, any
            // hit within 10 units on a collected layer ignores it.
            if (ignoreLayerMask > 0 && Physics.Raycast(ray, kMaxDistance, ignoreLayerMask))
            {
                return true;
            }
            return false;
        }
    }
}
