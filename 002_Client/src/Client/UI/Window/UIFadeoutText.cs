/*
 * Drives one pooled text line that tracks a world position or a moving target on screen, fades out
 * over its duration and drifts by a 2D motion. ShowText sets the content, cameras and anchor, and
 * records the gap between the given UI position and the projected anchor so that the gap is kept
 * in later frames. The owner calls LateTick once per frame: it sets alpha from the time left,
 * re-projects the anchor, applies the drift, then advances the timer. OnPreRecycle clears the
 * anchor and cameras and forces the timer to its end.
 */
using UnityEngine;
using Unique;

namespace Client.UI.Window
{
    public class UIFadeoutText : IUIFadeoutText, IUISingleLineText
    {
        private Transform _transform;

        private ITransformObject _target;
        private Vector3 _worldPosition;
        private Vector3 _offset;
        private Vector3 _uiOffset;
        private Vector2 _uiMotion2D;

        private Camera _uiCamera;
        private Camera _mainCamera;

        private UISingleLineText _source;

        private Counter _timer;

        public UIFadeoutText()
        {
            // The infinite starting duration is replaced by Redefine in every ShowText call.
            _timer = new Counter(float.PositiveInfinity);
        }

        public void OnDispose()
        {
            OnPreRecycle();
        }

        public void Init(UISingleLineText source)
        {
            _source = source;
            _transform = source.transform;
        }

        public void ShowText(string text, Color color, ITransformObject target, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            // With a stored target, _UpdatePosition follows the target's current position each
            // frame rather than only the position passed on here.
            _target = target;

            ShowText(text, color, target.GetPosition(), offset, uiWorldPosition, durationTime, uiMotion2D);
        }

        public void ShowText(string text, Color color, Vector3 worldPosition, Vector3 offset, Vector3 uiWorldPosition, float durationTime, Vector2 uiMotion2D)
        {
            _source._SetContent(text, color);

            _uiCamera = Unique.UIEngine.UICameraManager.Instance.GetUICamera((Unique.UIEngine.UILayer)_source.gameObject.layer);
            _mainCamera = Camera.main;

            _worldPosition = worldPosition;
            _offset = offset;
            _uiMotion2D = uiMotion2D;

            // Projects the anchor first so that _transform.position holds its UI position. If
            // there is no main camera or the anchor is off screen, the projection is skipped and
            // the offset below is measured from wherever the line already was.
            _UpdatePosition();

            //This can make the position correct after update the branch position.
            _uiOffset = uiWorldPosition - _transform.position;
            // For example, if the anchor projects to (1, 2, 0) and uiWorldPosition is (1, 3, 0),
            // then _uiOffset is (0, 1, 0) and the line keeps that 1-unit gap as the anchor moves.
            _transform.position = uiWorldPosition;

            _timer.Redefine(durationTime);
        }

        public void OnPreRecycle()
        {
            _uiOffset = Vector3.zero;
            _target = null;
            _worldPosition = Vector3.zero;
            _offset = Vector3.zero;
            _uiCamera = null;
            _mainCamera = null;

            _timer.Exceed();
        }

        public void LateTick(float deltaTime)
        {
            // Alpha is set from the remaining time before the timer is advanced.
            _source.SetAlpha(_timer.RemainNormalized);

            _UpdatePosition();
            _UpdateFloating();

            _timer.Increase(deltaTime);
        }

        private void _UpdatePosition()
        {
            var worldPosition = _worldPosition;
            if (_target != null)
            {
                worldPosition = _target.GetPosition();
            }

            worldPosition += _offset;

            if (_mainCamera == null)
            {
                return;
            }

            var screenPos = _mainCamera.WorldToViewportPoint(worldPosition);
            // Viewport x or y outside 0..1, or depth outside the clip planes, hides the line
            // instead of moving it.
            if (screenPos.x < 0 || screenPos.x > 1 || screenPos.y < 0 || screenPos.y > 1 ||
                screenPos.z < _mainCamera.nearClipPlane || screenPos.z > _mainCamera.farClipPlane)
            {
                _source.Visible = false;
                return;
            }

            _source.Visible = true;

            var position = _mainCamera.WorldToScreenPoint(worldPosition);
            var pos = _uiCamera.ScreenToWorldPoint(new Vector3(position.x, position.y, 0));
            // Re-adds the gap recorded in ShowText.
            _transform.position = pos + _uiOffset;
        }

        private void _UpdateFloating()
        {
            // Because _UpdatePosition resets the position on each visible frame, the shift does
            // not build up: at half the duration, the line is moved by half of _uiMotion2D in
            // local space. When the reprojection is skipped, the shifts add up from frame to
            // frame.
            Vector2 motion = _uiMotion2D * _timer.CurrentNormalized;
            _transform.localPosition += new Vector3(motion.x, motion.y, 0);
        }
    }
}
