/*
 * Exposes a ring's scale, center and height settings as inspector fields. Init must set the ring
 * before Start copies its values in, and each Update clamps deltaScale to 0..1 and writes all
 * three back.
 */
using UnityEngine;

namespace Unique.UIEngine
{
    internal class MBRingConfig : MonoBehaviour
    {
        public float deltaScale;
        public float deltaCenter;
        public float heightFactor;

        public void Init(UIRing ring)
        {
            _ring = ring;
        }

        private void Start()
        {
            deltaScale = _ring.DeltaScale;
            deltaCenter = _ring.DeltaCenter;
            heightFactor = _ring.HeightFactor;
        }

        /// <summary>
        /// UIRing ignores a DeltaScale of exactly 0 or 1, so the clamped ends leave the ring's
        /// value unchanged.
        /// </summary>
        private void Update()
        {
            deltaScale = Mathf.Clamp01(deltaScale);

            _ring.DeltaScale = deltaScale;
            _ring.DeltaCenter = deltaCenter;
            _ring.HeightFactor = heightFactor;
        }

        // Need public values to display on Editor
        private UIRing _ring;
    }
}
