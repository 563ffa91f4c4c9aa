/*
 * Builds up a multi-line NGUI label by appending text that NGUIText wraps with the label's
 * settings, and grows the label's height to match the running line count. AddLine writes into a
 * StringBuilder and sets a changed flag. A coroutine started in the constructor copies the buffer
 * to label.text at most once per frame when the flag is set, so several lines added in one frame
 * cost one text update. Disposing stops that coroutine, and Clear hides the label and empties the
 * buffer and the line count.
 */
namespace Unique.UIEngine
{
    using System.Collections;
    using System.Text;
    using Lua;
    using UnityEngine;

    [Wrappable]
    internal class UIFatLabel : Disposable
    {
        public enum TextAlign
        {
            Left = 1,
            Right = 2,
        }

        /// <summary>
        /// Without a label nothing is set up and no coroutine starts, so AddLine returns 0.
        /// Encoding support is turned on so NGUI markup in the text is parsed.
        /// </summary>
        public UIFatLabel(UILabel label, TextAlign textAlign = TextAlign.Left)
        {
            _sbText = new StringBuilder(16);
            if (null != label)
            {
                label.gameObject.SetActive(true);
                label.supportEncoding = true;
                label.overflowMethod = UILabel.Overflow.ClampContent;
                if (textAlign == TextAlign.Left)
                    label.pivot = UIWidget.Pivot.TopLeft;
                else
                    label.pivot = UIWidget.Pivot.TopRight;
                label.maxLineCount = 506;

                _label = label;

                _isTicking = true;
                CoroutineManager.StartCoroutine(_CoTick());
            }
        }

        protected override void _DoDispose(bool isDisposing)
        {
            // The coroutine checks the flag on its next frame and then ends.
            _isTicking = false;
        }

        private IEnumerator _CoTick()
        {
            while (_isTicking)
            {
                if (_isChanged)
                {
                    _isChanged = false;
                    UILabel label = GetLabel();
                    string text = _sbText.ToString();
                    label.text = text;
                }

                yield return null;
            }
        }

        /// <summary>
        /// Returns the number of lines the wrapped text takes. It returns 0, and appends nothing,
        /// for a null label, empty text or a failed wrap.
        /// </summary>
        public int AddLine(string text)
        {
            UILabel label = GetLabel();
            if (null != label && string.IsNullOrEmpty(text) == false)
            {
                label.gameObject.SetActive(true);
                label.ProcessText();
                label.UpdateNGUIText();

                // These NGUIText fields are set after UpdateNGUIText, so WrapText uses them
                // instead of the values that call loaded.
                NGUIText.rectHeight = 1000000;
                NGUIText.finalLineHeight = label.minHeight;

                string wrappedText;
                if (NGUIText.WrapText(text, out wrappedText))
                {
                    int lines = _GetLineCount(wrappedText);
                    _totalLines += lines;
                    if (_sbText.Length > 0)
                        _sbText.Append("[-]");

                    // The height is the line height times the total line count. For example,
                    // fontSize 20, spacingY 4 and 3 lines give 72.
                    int height = _CaculateHeight();
                    label.height = height;
                    _sbText.Append(wrappedText);
                    _isChanged = true;
                    return lines;
                }
                else
                {
                    Console.Error.WriteLine("add line failed for: {0}", text);
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts newline characters plus one, so wrapped text "a\nb" gives 2 and text without a
        /// newline gives 1.
        /// </summary>
        private int _GetLineCount(string text)
        {
            int lineNum = 1;
            for (int strCounter = 0; strCounter < text.Length; strCounter++)
            {
                char chr = text[strCounter];
                if (chr == '\n')
                {
                    lineNum++;
                }
            }

            return lineNum;
        }

        /// <summary>
        /// Only the buffer and the line count are reset. The label stays hidden until the next
        /// AddLine activates it again.
        /// </summary>
        public void Clear()
        {
            if (null != _label)
            {
                _label.gameObject.SetActive(false);
                _totalLines = 0;
                _sbText.Length = 0;
            }
        }

        public UILabel GetLabel()
        {
            return _label;
        }

        private int _CaculateHeight()
        {
            return _GetLineHeight() * _totalLines;
        }

        private int _GetLineHeight()
        {
            if (null != _label)
            {
                return _label.fontSize + _label.spacingY;
            }

            // Fallback line height used when there is no label.
            return 20;
        }

        private readonly UILabel _label;
        private readonly StringBuilder _sbText;
        private int _totalLines;
        private bool _isChanged;
        private bool _isTicking;
    }
}
