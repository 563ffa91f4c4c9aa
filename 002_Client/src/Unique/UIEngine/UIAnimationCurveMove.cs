/*
 * Moves the object's local position in a straight line over a set duration, then calls onFinished
 * once. Beginlinear sets the path and restarts the timer, and Unity's per-frame Update advances
 * along it.
 */
using System;
using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// Moves its object's local position from one point to another at a steady speed, then calls
    /// onFinished once.
    /// </summary>
    public class UIAnimationCurveMove : MonoBehaviour
    {
        public Action onFinished;

        private Vector3 _from;
        private Vector3 _to;
        private float _duration;
        private float _elapsed;
        private bool _moving;

        public void Beginlinear(Vector3 from, Vector3 to, float duration)
        {
            _from = from;
            _to = to;
            _duration = duration;
            _elapsed = 0f;
            _moving = true;
            transform.localPosition = from;
        }

        void Update()
        {
            if (!_moving)
            {
                return;
            }
            _elapsed += Time.deltaTime;
            // Zero or negative duration gives t = 1, so the first Update lands on _to; duration 2
            // after 0.5 s gives t = 0.25.
            float t = _duration > 0f ? Mathf.Clamp01(_elapsed / _duration) : 1f;
            transform.localPosition = Vector3.Lerp(_from, _to, t);
            if (t >= 1f)
            {
                // Cleared before onFinished, so a callback that calls Beginlinear starts a new
                // move that keeps running.
                _moving = false;
                if (onFinished != null)
                {
                    onFinished();
                }
            }
        }
    }
}
