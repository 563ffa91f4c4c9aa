/*
 * Wraps a UIProgressBar and caches its alpha and value. A new number is written to the bar only
 * when it differs from the cached one by at least 0.00001, so setting the same number again skips
 * the bar's setter. The getters return the cached numbers, and with a null target the numbers are
 * still recorded.
 */
namespace Unique.UIEngine
{
    using UnityEngine;

    internal class UIProgressBarProxy
    {
        public UIProgressBarProxy(UIProgressBar target)
        {
            _target = target;
            if (null != target)
            {
                _alpha = target.alpha;
                _value = target.value;
            }
        }

        public UIProgressBar GetTarget()
        {
            return _target;
        }

        public float alpha
        {
            set
            {
                if (!_IsEqual(_alpha, value))
                {
                    _alpha = value;
                    if (null != _target)
                        _target.alpha = value;
                }
            }
            get
            {
                return _alpha;
            }
        }

        public float value
        {
            set
            {
                if (!_IsEqual(_value, value))
                {
                    _value = value;
                    if (null != _target)
                        _target.value = value;
                }
            }
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// For example, a cached 0.5 and a new 0.500005 count as equal, so the set is skipped and
        /// the getter keeps returning 0.5.
        /// </summary>
        private static bool _IsEqual(float a, float b)
        {
            float value = a - b;
            return (value < 0.00001f && -value < 0.00001f);
        }

        private UIProgressBar _target;
        private float _alpha;
        private float _value;
    }
}
