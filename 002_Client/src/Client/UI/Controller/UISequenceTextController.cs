/*
 * Shows a short stack of message lines, at most five at once. The newest line sits at a fixed base
 * height and older lines sit at greater heights. A new message first evicts the oldest lines until
 * there is room, then takes a line from the pool and queues it. Each Tick drops expired lines from
 * the front, recomputes positions only when the line count has changed, and advances the fade of
 * every remaining line. _lastCount caches the count last laid out, and anything that changes the
 * queue resets it to 0 to force a relayout.
 */
using System.Collections.Generic;
using UnityEngine;
using Client.UI.Window;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UISequenceTextController : UISingleLineTextControllerAdptor, IUISequenceText
    {
        /// <summary>
        /// The front of the queue is the oldest line.
        /// </summary>
        private Queue<UISingleLineText> _textList;

        /// <summary>
        /// A value of 0 never matches a non-empty queue, so setting it to 0 forces the next layout
        /// pass.
        /// </summary>
        private int _lastCount;

        /// <summary>
        /// Maximum number of lines in the stack; also used as the queue's initial capacity.
        /// </summary>
        static int _s_queueLength = 5;
        static float _s_durationTime = 3.0f;
        static float _baseHeight = 160.0f;
        /// <summary>
        /// Public and static, so one value applies to every instance; it starts at 0.
        /// </summary>
        public static float _baseHorizontalMiddle;

        public UISequenceTextController()
        {
            _textList = new Queue<UISingleLineText>(_s_queueLength);
        }

        public void ShowText(string text, float durationTime)
        {
            ShowText(text, Color.white, durationTime);
        }

        public void ShowText(string text, Color color)
        {
            ShowText(text, color, _s_durationTime);
        }

        public void ShowText(string text, Color color, float durationTime)
        {
            // Evicts from the front until there is room for one more, so at most five lines remain
            // after the enqueue.
            while (_textList.Count >= _s_queueLength)
            {
                var itemPop = _textList.Dequeue();
                _RecycleHelper(ref itemPop);
            }

            {
                // Reset so that the next Tick lays out the stack with the new line included.
                _lastCount = 0;
                var item = _Spawn();
                // Spawn returns null when the window has no pool; in that case the message is
                // dropped.
                if (item != null)
                {
                    item.ShowText(text, color, durationTime);
                    // A zero-time tick sets the line's alpha straight away, before the first real
                    // Tick.
                    item.LateTick(0.0f);
                    _textList.Enqueue(item);
                }
            }
        }

        public override void Tick(float deltaTime)
        {
            // Expired lines are removed before layout, so the remaining lines close the gap in the
            // same frame.
            _ClearOverdue();
            _UpdateLayout();

            var enumerator = _textList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                item.LateTick(deltaTime);
            }
        }

        protected override void _OnDisposeImpl()
        {
            var enumerator = _textList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                _RecycleHelper(ref item);
            }
            _textList.Clear();

            base._OnDisposeImpl();
        }

        private void _ClearOverdue()
        {
            // Only the front line is checked. Because durations can differ per message, a
            // still-visible older line stops the scan even if a newer line behind it has already
            // faded.
            while (_textList.Count > 0)
            {
                var item = _textList.Peek();
                if (!item.IsVisible())
                {
                    _textList.Dequeue();
                    _RecycleHelper(ref item);
                }
                else
                {
                    break;
                }
            }
        }

        private void _RecycleHelper(ref UISingleLineText uitext)
        {
            _Recycle(ref uitext);
            // Every recycle forces a relayout on the next Tick.
            _lastCount = 0;
        }

        private void _UpdateLayout()
        {
            var queueCount = _textList.Count;
            if (queueCount > 0 && _lastCount != queueCount)
            {
                var testIndex = 0;
                var allEnumerator = _textList.GetEnumerator();
                while (allEnumerator.MoveNext())
                {
                    var item = allEnumerator.Current;
                    // Worked example: with three lines of height 30, the oldest (index 0) sits at
                    // 60 + 160 = 220, the next at 190 and the newest at 160.
                    var posY = item.Height * (queueCount - 1 - testIndex) + _baseHeight;
                    var uiPos = new Vector2(_baseHorizontalMiddle, posY);
                    var screenPos = UIUtility.UIToScreen(uiPos);
                    // Converts from UI coordinates to screen coordinates, then into the UI
                    // camera's world space, which is what SetUIPosition takes.
                    var uiWorPos = _UICamera.ScreenToWorldPoint(screenPos);
                    item.SetUIPosition(uiWorPos);
                    testIndex++;
                }

                _lastCount = queueCount;
            }
        }
    }
}
