/*
 * Drives the fade of one pooled line in the message stack. ShowText sets the content and restarts
 * the timer for the given duration, and each LateTick sets alpha from the time left before
 * advancing the timer. Positioning is left to the sequence controller.
 */
using UnityEngine;
using Unique;

namespace Client.UI.Window
{
    public class UISequenceText : IUISequenceText, IUISingleLineText
    {
        private UISingleLineText _source;

        private Counter _timer;

        public UISequenceText()
        {
            _timer = new Counter(float.PositiveInfinity);
        }

        public void OnDispose()
        {
            OnPreRecycle();
        }

        public void Init(UISingleLineText source)
        {
            _source = source;
        }

        public void OnPreRecycle()
        {
            // Forcing the timer to its end means a reused line starts over only when ShowText
            // calls Redefine.
            _timer.Exceed();
        }

        public void ShowText(string text, Color color, float durationTime)
        {
            _source._SetContent(text, color);

            _timer.Redefine(durationTime);
        }

        public void LateTick(float deltaTime)
        {
            _source.SetAlpha(_timer.RemainNormalized);

            _timer.Increase(deltaTime);
        }
    }
}
