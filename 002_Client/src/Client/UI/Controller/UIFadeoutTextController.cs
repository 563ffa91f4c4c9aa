/*
 * Tracks the fade-out texts currently on screen. It takes each one from the shared pool in
 * ShowText and returns it to the pool once it is no longer visible. Tick walks the list every
 * frame, advancing live texts and recycling finished ones, and disposal recycles everything left.
 * The pool comes from the adaptor base, so OnLoad must have run before any text is shown.
 */
using System.Collections.Generic;
using Client.UI.Window;
using UnityEngine;

namespace Client.UI.Controller
{
    public class UIFadeoutTextController : UISingleLineTextControllerAdptor, IUIFadeoutText
    {
        private List<UISingleLineText> _textList;

        public UIFadeoutTextController()
        {
            _textList = new List<UISingleLineText>();
        }

        public override void Tick(float deltaTime)
        {
            // Iterates backwards so that RemoveAt does not shift the entries still to be visited.
            for (var i = _textList.Count - 1; i >= 0; --i)
            {
                var item = _textList[i];
                if (!item.IsVisible())
                {
                    // Recycling through ref clears only the local copy; the list slot is removed
                    // separately on the next line.
                    _Recycle(ref item);
                    _textList.RemoveAt(i);
                }
                else
                {
                    item.LateTick(deltaTime);
                }
            }
        }

        /// <summary>
        /// Lines still on screen at disposal go back to the pool instead of being left behind.
        /// </summary>
        protected override void _OnDisposeImpl()
        {
            for (var i = 0; i < _textList.Count; ++i)
            {
                var item = _textList[i];
                _Recycle(ref item);
            }
            _textList.Clear();

            base._OnDisposeImpl();
        }

        public void ShowText(string text, Color color, Unique.ITransformObject target, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            var item = _Spawn();
            item.ShowText(text, color, target, offset, uiWorldPosition, durationTime, uiMotion2D);
            _textList.Add(item);
        }

        public void ShowText(string text, Color color, Vector3 worldPosition, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            var item = _Spawn();
            item.ShowText(text, color, worldPosition, offset, uiWorldPosition, durationTime, uiMotion2D);
            _textList.Add(item);
        }
    }
}
