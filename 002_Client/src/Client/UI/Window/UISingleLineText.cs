/*
 * One pooled on-screen text line that acts either as a fade-out label anchored in the world or as
 * a line in the message stack. Both behaviours are built at initialisation, and the line switches
 * between them through _usage, which each ShowText overload sets. LateTick, disposal and
 * pre-recycle are forwarded to whichever behaviour is current. The behaviour classes write back
 * through _SetContent, SetAlpha and Visible, while the label style is set here for each mode.
 * IsVisible, which both controllers use to decide recycling, is false once alpha reaches 0 or the
 * window is hidden.
 */
using System;
using Unique.UIEngine;
using UnityEngine;
using Unique;

namespace Client.UI.Window
{
    public class UISingleLineText : UIWindowBase, IPoolItem, IUIFadeoutText, IUISequenceText
    {
        public enum Usage
        {
            Fadeout,
            Sequence,
        }

        [UILayout]
        public new static class Layout
        {
            public static readonly string Label_Text;
        }

        private UILabel _label;

        protected float _height;

        private Usage _usage;

        private UIFadeoutText _fadeout;
        private UISequenceText _sequence;

        protected override void _InitialiseImpl()
        {
            _label = _GetControlByResourceID<UILabel>(Layout.Label_Text);
            // The height is read once here; the sequence layout uses it as the spacing between
            // lines.
            _height = _label.height;

            _fadeout = new UIFadeoutText();
            _fadeout.Init(this);

            _sequence = new UISequenceText();
            _sequence.Init(this);
        }

        protected override void _DisposeImpl()
        {
            // Only the behaviour that was last used is disposed.
            _CurrentImpl.OnDispose();

            base._DisposeImpl();

            UnityEngine.Object.Destroy(gameObject);
        }

        public void OnPreRecycle()
        {
            _CurrentImpl.OnPreRecycle();

            // Unity's bool check skips deactivation when the GameObject is already destroyed.
            if (gameObject)
            {
                gameObject.SetActive(false);
            }
        }

        public void _SetContent(string text, Color color)
        {
            _label.text = text;
            _label.gradientTop = color;
            _label.gradientBottom = color;
            // Alpha is reset to 1, so a reused line that had faded to 0 counts as visible again.
            _label.alpha = 1.0f;
        }

        public virtual void LateTick(float deltaTime)
        {
            _CurrentImpl.LateTick(deltaTime);
        }

        #region IUISequenceText

        public void ShowText(string text, Color color, float durationTime)
        {
            _usage = Usage.Sequence;
            // Encoding is turned on for stack messages and off for fade-out texts.
            _label.supportEncoding = true;

            _sequence.ShowText(text, color, durationTime);

            // This runs after _SetContent, so the white gradient replaces the one built from
            // color.
            _label.gradientTop = Color.white;
            _label.gradientBottom = Color.white;
            _label.effectDistance = new Vector2(2, 2);
            _label.effectStyle = UILabel.Effect.Shadow;
        }

        #endregion

        #region IUIFadeoutText

        public void ShowText(string text, Color color, Unique.ITransformObject target, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            _ShowFadeoutTextHelper();
            _fadeout.ShowText(text, color, target, offset, uiWorldPosition, durationTime, uiMotion2D);
        }

        public void ShowText(string text, Color color, Vector3 worldPosition, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            _ShowFadeoutTextHelper();
            _fadeout.ShowText(text, color, worldPosition, offset, uiWorldPosition, durationTime, uiMotion2D);
        }

        #endregion

        private void _ShowFadeoutTextHelper()
        {
            _usage = Usage.Fadeout;
            _label.supportEncoding = false;
            _label.effectStyle = UILabel.Effect.Outline;
            _label.effectDistance = new Vector2(0.5f, 0.5f);
        }

        /// <summary>
        /// Fully faded or hidden lines count as finished and are recycled by the controllers.
        /// </summary>
        public bool IsVisible()
        {
            return _label.alpha > 0.0f && Visible;
        }

        public void SetAlpha(float alpha)
        {
            _label.alpha = alpha;
        }

        public void SetUIPosition(Vector3 uiWorldPosition)
        {
            _transform.position = uiWorldPosition;
        }

        /// <summary>
        /// Any other value falls back to the fade-out behaviour; a fresh line also starts there,
        /// because _usage defaults to Fadeout.
        /// </summary>
        private IUISingleLineText _CurrentImpl
        {
            get
            {
                switch (_usage)
                {
                    case Usage.Fadeout:
                        return _fadeout;

                    case Usage.Sequence:
                        return _sequence;
                }

                return _fadeout;
            }
        }

        public float Height
        {
            get { return _height; }
        }

        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }
    }
}
