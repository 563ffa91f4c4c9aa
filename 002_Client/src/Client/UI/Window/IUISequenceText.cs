/*
 * Shows a line of colored text for a set duration.
 */
using UnityEngine;

namespace Client.UI.Window
{
    public interface IUISequenceText
    {
        void ShowText(string text, Color color, float durationTime);
    }
}
