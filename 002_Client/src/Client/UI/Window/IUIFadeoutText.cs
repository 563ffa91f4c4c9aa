/*
 * Shows colored text that lasts a duration, placed on a target or world position with offsets and
 * a 2D UI motion.
 */
using UnityEngine;
using Unique;

namespace Client.UI.Window
{
    public interface IUIFadeoutText
    {
        void ShowText(string text, Color color, ITransformObject target, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D);
        void ShowText(string text, Color color, Vector3 worldPosition, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D);
    }
}
