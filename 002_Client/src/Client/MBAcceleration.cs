/*
 * Moves a stack of child layers against device tilt, each by its own depth factor, for a parallax
 * effect. Start loads the tuning values, caps layerCount at the child count and caches the
 * children with their starting local positions; after that an outside caller drives Tick. Tick
 * takes the first accelerometer reading as a baseline and passes every reading to
 * OnAccelerationChanged, which eases a smoothed tilt per axis toward the clamped offset from that
 * baseline. Layers are repositioned only when at least one axis actually moved.
 */
using UnityEngine;
using Unique;
using Metadata;

namespace Client
{
    public class MBAcceleration : MonoBehaviour
    {
        public float[] distances;
        public float maxSpeed;
        public float minSpeed;
        public float ignoreLimit;
        public float factorX;
        public float factorY;
        public float scope;
        /// <summary>
        /// Cubic terms, lowest power first, read at indexes 0 to 3 by UdpdateAcceleration, so any
        /// array placed here needs at least four entries.
        /// </summary>
        public float[] coefficients;

        public Transform[] transforms;
        public Vector3[] initialPositions;

        private bool initialAccelerationInited = false;
        public Vector2 initialAcceleration = new Vector2(0, 0);
        /// <summary>
        /// Receives the step taken on the last move, or 0 when the target lay below the current
        /// value; nothing in this class reads it back.
        /// </summary>
        public Vector2 acelerationChangeSpeed = new Vector2(0, 0);

        /// <summary>
        /// Smoothed tilt relative to the baseline, kept within plus or minus scope on each axis.
        /// </summary>
        public Vector2 curAcceleration = new Vector2(0, 0);

        public int layerCount;
        public MBAcceleration()
        {
            maxSpeed = 0.1f;
            minSpeed = 0.01f;
            ignoreLimit = 0.03f;
            factorX = -2.5408f;
            factorY = -2.5408f;
            scope = 0.5f;
            // With these coefficients the curve is 2f - f², rising from 0 at f = 0 to 1 at f = 1.
            coefficients = new float[] { 0, 2.0f, -1, 0 };
        }

        public void LoadConfig()
        {
            var accConfig = MetadataManager.Instance.GetConfig<AccelerationConfig>();
            // Without a config every constructor default stays, and layerCount and distances keep
            // whatever they already held.
            if (accConfig == null)
            {
                return;
            }

            maxSpeed = accConfig.maxSpeed;
            minSpeed = accConfig.minSpeed;
            ignoreLimit = accConfig.ignoreLimit;
            factorX = accConfig.factorX;
            factorY = accConfig.factorY;
            scope = accConfig.scope;
            // Arrays are copied element by element into new arrays rather than shared with the
            // config.
            coefficients = new float[accConfig.coefficients.Length];
            for (int i = 0; i < accConfig.coefficients.Length; ++i)
            {
                coefficients[i] = accConfig.coefficients[i];
            }

            // The number of depths sets how many layers move; Start may lower it to the child
            // count.
            layerCount = accConfig.distances.Length;
            distances = new float[accConfig.distances.Length];
            for (int i = 0; i < accConfig.distances.Length; ++i)
            {
                distances[i] = accConfig.distances[i];
            }
        }

        void Start()
        {
            LoadConfig();
            if (layerCount > transform.childCount)
            {
                layerCount = transform.childCount;
            }
            transforms = new Transform[layerCount];
            initialPositions = new Vector3[layerCount];
            for (int i = 0; i < layerCount; ++i)
            {
                // Children are taken in reverse: with three children, transforms[0] is child 2 and
                // transforms[2] is child 0, so distances[0] applies to the last child.
                transforms[i] = transform.GetChild(layerCount - 1 - i);
                initialPositions[i] = transforms[i].localPosition;
            }
        }

        public void Tick(float deltaTime)
        {
            // The flag is never cleared, so the baseline is taken once per component.
            if (!initialAccelerationInited)
            {
                //尽量以进入该界面时的手机位置为初始位置。
                initialAccelerationInited = true;
                initialAcceleration.x = Input.acceleration.x;
                initialAcceleration.y = Input.acceleration.y;
            }

            OnAccelerationChanged(Input.acceleration.x, Input.acceleration.y);
        }

        public void OnAccelerationChanged(float dstX, float dstY)//传入的值相对传感器位置.
        {
            // Both axes are stepped before the test, so a change on one axis does not skip the
            // other's step.
            bool xChanged = UdpdateAcceleration(ref curAcceleration.x, ref acelerationChangeSpeed.x, dstX - initialAcceleration.x);
            bool yChanged = UdpdateAcceleration(ref curAcceleration.y, ref acelerationChangeSpeed.y, dstY - initialAcceleration.y);
            if (xChanged || yChanged)
            {
                MoveTo(curAcceleration.x, curAcceleration.y);
            }
        }

        /// <summary>
        /// Moves cur one step toward dst and reports whether it moved. Example with defaults, cur 0
        /// and dst 0.5: factor = 0.5 / 1 = 0.5, curve 2·0.5 - 0.25 = 0.75, step 0.1 · 0.75 = 0.075,
        /// inside [0.01, 0.1], so cur becomes 0.075.
        /// </summary>
        private bool UdpdateAcceleration(ref float cur, ref float speed, float dst)
        {
            dst = Mathf.Clamp(dst, -scope, scope);
            float distance = dst - cur;
            float dir = 1;
            if (distance < 0)
            {
                speed = 0;
                dir = -1;
            }
            distance = Mathf.Abs(distance);

            // Dead zone: a gap under ignoreLimit (0.03 by default) leaves cur as it is and reports
            // no change.
            if (distance < ignoreLimit)
            {
                return false;
            }

            float factor = distance / (2 * scope);
            factor = maxSpeed * (coefficients[3] * factor * factor * factor + coefficients[2] * factor * factor + coefficients[1] * factor + coefficients[0]);
            factor = Mathf.Clamp(factor, minSpeed, maxSpeed);

            // Caps the step at the remaining gap so cur never passes dst.
            if (factor > distance)
            {
                factor = distance;
            }
            cur += factor * dir;
            cur = Mathf.Clamp(cur, -scope, scope);
            speed = factor;

            return true;
        }

        private void MoveTo(float x, float y)
        {
            for (int i = 0; i < layerCount; ++i)
            {
                // Offsets are added to the cached start position each time, so they do not
                // accumulate. Example: depth 1, x 0.1 and the default factorX -2.5408 give an x
                // offset of about -0.254, opposite in sign to the tilt.
                float depth = distances[i];
                float radiusX = depth * x * factorX;
                float radiusY = depth * y * factorY;
                var initPos = initialPositions[i];
                transforms[i].localPosition = initPos + new Vector3(radiusX, radiusY, 0);
            }
        }
    }
}
