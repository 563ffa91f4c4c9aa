/*
 * Evaluates keyframed animation curves at a given time for Vector3, Vector2, float, Color and
 * camera effect parameter values. BezierEvaluator<T>.DoEvaluate finds the keys around the time,
 * optionally remapped by a speed feature, and passes their values and tangents to the subclass's
 * BezierLerp. Keys are read from AnimKeyFrame<T> arrays or, through a KeyFrameGetter<T> holding a
 * descriptor, from the T-typed part of AnimKeyFrame<CameraEffectParam> arrays. Vector3 uses a
 * cubic Bezier with rotation unwrapping, the simple types a cubic Hermite form, and
 * CameraEffectParamEvaluator runs the same curve once per descriptor through those typed
 * evaluators.
 */
using System;
using UnityEngine;

namespace Anim
{
    // 曲线求值
    public abstract class KeyFrameGetter
    {
        protected KeyFrameGetter()
        {
        }
    }

    /// <summary>
    /// Reads key values and tangents from either key array shape; for camera effect keys desc picks
    /// out the T-typed component, and without a matching desc those reads return default(T).
    /// </summary>
    public class KeyFrameGetter<T> : KeyFrameGetter
    {
        public CameraEffectParamDescriptor desc;

        public KeyFrameGetter()
        {
        }

        /// <summary>
        /// One shared instance per T; CameraParamGetter overwrites its desc on every call, so a
        /// getter returned earlier reflects whichever descriptor was set last.
        /// </summary>
        private static readonly KeyFrameGetter<T> cameraEffectGetter = new KeyFrameGetter<T>();

        /// <summary>
        /// Returns default(T) when keys are neither AnimKeyFrame&lt;T&gt;[] nor
        /// AnimKeyFrame&lt;CameraEffectParam&gt;[]; index must lie inside the array.
        /// </summary>
        public T KeyValue(Array keys, int index)
        {
            if (keys is AnimKeyFrame<T>[])
            {
                return (keys as AnimKeyFrame<T>[])[index].Value;
            }
            if (keys is AnimKeyFrame<CameraEffectParam>[])
            {
                return KeyValue((keys as AnimKeyFrame<CameraEffectParam>[])[index]);
            }
            return default(T);
        }

        /// <summary>
        /// A null key value gives default(T) instead of being passed to the descriptor.
        /// </summary>
        public virtual T KeyValue(AnimKeyFrame<CameraEffectParam> key)
        {
            if (desc is CameraEffectParamDescriptor<T> && key.Value != null)
            {
                return (desc as CameraEffectParamDescriptor<T>).GetValueWithCameraEffect(key.Value);
            }
            return default(T);
        }

        public T Tangent(Array keys, int index, bool outTangent)
        {
            if (keys is AnimKeyFrame<T>[])
            {
                return outTangent ? (keys as AnimKeyFrame<T>[])[index].outTangent : (keys as AnimKeyFrame<T>[])[index].inTangent;
            }
            if (keys is AnimKeyFrame<CameraEffectParam>[])
            {
                return Tangent((keys as AnimKeyFrame<CameraEffectParam>[])[index], outTangent);
            }
            return default(T);
        }

        /// <summary>
        /// The flag picks the out or in tangent; a null tangent on the chosen side gives
        /// default(T).
        /// </summary>
        public virtual T Tangent(AnimKeyFrame<CameraEffectParam> key, bool outTangent)
        {
            if (desc is CameraEffectParamDescriptor<T>)
            {
                if (outTangent && key.outTangent != null)
                {
                    return (desc as CameraEffectParamDescriptor<T>).GetValueWithCameraEffect(key.outTangent);
                }
                else if (!outTangent && key.inTangent != null)
                {
                    return (desc as CameraEffectParamDescriptor<T>).GetValueWithCameraEffect(key.inTangent);
                }
            }
            return default(T);
        }

		public static KeyFrameGetter<T> CameraParamGetter(CameraEffectParamDescriptor desc)
        {
            KeyFrameGetter<T>.cameraEffectGetter.desc = desc;
            return KeyFrameGetter<T>.cameraEffectGetter;
        }
    }

    /// <summary>
    /// Subclasses supply only BezierLerp and, for rotations, RoundValue; key search, step holds and
    /// speed remapping are done here.
    /// </summary>
    public abstract class BezierEvaluator<T>
    {
        // t范围为0到1，返回表示曲线在t处的值
        protected abstract T BezierLerp(CurveType curveType, float deltaTime, T leftValue, T rightValue, T outTangent, T inTangent, float ratio, T round);

        protected BezierEvaluator()
        {
        }

        /// <summary>
        /// Getter with no desc: reads AnimKeyFrame&lt;T&gt; arrays directly and gives default(T)
        /// for camera effect keys.
        /// </summary>
        private static readonly KeyFrameGetter<T> defaultGetter = new KeyFrameGetter<T>();

        //时间单位为秒
        public T Evaluate(AnimCurveMetadata curve, CameraEffectParamDescriptor desc, float time, bool ignoreSpeed, T defaultValue)
        {
            bool tween;
            return DoEvaluate(curve, KeyFrameGetter<T>.CameraParamGetter(desc), time, ignoreSpeed, defaultValue, out tween);
        }

        public T Evaluate(AnimCurveMetadata curve, KeyFrameGetter getter, float time, bool ignoreSpeed, T defaultValue)
        {
            bool tween;
            return DoEvaluate(curve, getter, time, ignoreSpeed, defaultValue, out tween);
        }

        public T Evaluate(AnimCurveMetadata curve, float time, bool ignoreSpeed, T defaultValue)
        {
            bool tween;
            return DoEvaluate(curve, BezierEvaluator<T>.defaultGetter, time, ignoreSpeed, defaultValue, out tween);
        }

        /// <summary>
        /// tween reports whether the result came from interpolating between two keys rather than
        /// from a single key or the default.
        /// </summary>
        public T Evaluate(AnimCurveMetadata curve, float time, bool ignoreSpeed, T defaultValue, out bool tween)
        {
            return DoEvaluate(curve, BezierEvaluator<T>.defaultGetter, time, ignoreSpeed, defaultValue, out tween);
        }

        /// <summary>
        /// Keys are compared in order, so they must be sorted by time. Example: keys at 1 s (value
        /// 0, tween on) and 3 s (value 10), time 2: the first key is passed, the second is later,
        /// so BezierLerp gets deltaTime 2 and ratio (2 - 1) / (3 - 1) = 0.5. Time 0.5 gives the
        /// first value, time 4 the last, and an empty or unreadable key list gives defaultValue.
        /// </summary>
        protected virtual T DoEvaluate(AnimCurveMetadata curve, KeyFrameGetter originGetter, float time, bool ignoreSpeed, T defaultValue, out bool tween)
        {
            Array keyframes = null;
            if (curve is AnimCurveMetadata<T>)
            {
                keyframes = (curve as AnimCurveMetadata<T>).keyframes;
            }
            else if (curve is AnimCurveMetadata<CameraEffectParam>)
            {
                keyframes = (curve as AnimCurveMetadata<CameraEffectParam>).keyframes;
            }
            CurveType curveType = curve.curveType;
            tween = false;
            KeyFrameGetter<T> getter = null;
            // A getter of another element type cannot read these keys, so defaultValue is returned
            // with tween false.
            if (originGetter is KeyFrameGetter<T>)
            {
                getter = originGetter as KeyFrameGetter<T>;
            }
            else
            {
                return defaultValue;
            }

            if (keyframes != null && keyframes.Length > 0)
            {
                // Time is remapped before the search, so a speed feature changes which segment is
                // chosen as well as the position inside it.
                float realTime = ignoreSpeed ? time : SpeedCurveTime(keyframes, time);
                for (int i = 0; i < keyframes.Length; ++i)
                {
                    float keyTime = KeyTime(keyframes, i);
                    int sign = realTime.CompareTo(keyTime);

                    if (sign == 0)
                    {
                        return getter.KeyValue(keyframes, i);
                    }
                    else if (sign < 0)
                    {
                        if (i == 0)
                        {
                            return getter.KeyValue(keyframes, 0);
                        }
                        else
                        {
                            // A left key with tween off holds its value until the next key, giving
                            // a step.
                            if (!KeyTween(keyframes, i - 1))
                            {
                                return getter.KeyValue(keyframes, i - 1);
                            }

                            tween = true;

                            float leftTime = KeyTime(keyframes, i - 1);
                            T round = default(T);
                            // Only rotation curves read the round feature of the left key; other
                            // curves pass default(T).
                            if (curveType == CurveType.CurveRotation || curveType == CurveType.CurveChildRotation)
                            {
                                round = RoundValue(KeyFeatures(keyframes, i - 1));
                            }

                            // Tangents come from the left key's out side and the right key's in
                            // side; the ratio lies strictly between 0 and 1 because the previous
                            // key time was passed and this one was not.
                            return BezierLerp(curveType, keyTime - leftTime,
                                getter.KeyValue(keyframes, i - 1), getter.KeyValue(keyframes, i),
                                getter.Tangent(keyframes, i - 1, true), getter.Tangent(keyframes, i, false),
                                (realTime - leftTime) / (keyTime - leftTime), round);
                        }
                    }
                }
                // Time past the last key holds the last value.
                return getter.KeyValue(keyframes, keyframes.Length - 1);
            }
            return defaultValue;
        }

        /// <summary>
        /// These three helpers read the same two array shapes as KeyFrameGetter and fall back to 0,
        /// false or null for any other array.
        /// </summary>
        private float KeyTime(Array keys, int index)
        {
            if (keys is AnimKeyFrame<T>[])
            {
                return (keys as AnimKeyFrame<T>[])[index].time;
            }
            if (keys is AnimKeyFrame<CameraEffectParam>[])
            {
                return (keys as AnimKeyFrame<CameraEffectParam>[])[index].time;
            }
            return 0.0f;
        }

        private bool KeyTween(Array keys, int index)
        {
            if (keys is AnimKeyFrame<T>[])
            {
                return (keys as AnimKeyFrame<T>[])[index].tween;
            }
            if (keys is AnimKeyFrame<CameraEffectParam>[])
            {
                return (keys as AnimKeyFrame<CameraEffectParam>[])[index].tween;
            }
            return false;
        }

        private AnimCurveFeature[] KeyFeatures(Array keys, int index)
        {
            if (keys is AnimKeyFrame<T>[])
            {
                return (keys as AnimKeyFrame<T>[])[index].features;
            }
            if (keys is AnimKeyFrame<CameraEffectParam>[])
            {
                return (keys as AnimKeyFrame<CameraEffectParam>[])[index].features;
            }
            return null;
        }

        /// <summary>
        /// Base curves have no round value; Vector3BezierEvaluator reads it from
        /// AnimCurveRoundFeature.
        /// </summary>
        protected virtual T RoundValue(AnimCurveFeature[] features)
        {
            return default(T);
        }

        /// <summary>
        /// Finds the last key strictly before time that carries a speed feature with a curve, and
        /// remaps time inside its span, which ends span keys later or at the last key. Example: keys
        /// at 2 s and 4 s, time 3 gives ratio 0.5. If the speed curve maps that to 0.8, the result
        /// is 3.6 s.
        /// </summary>
        private float SpeedCurveTime(Array keys, float time)
        {
            int i = -1;
            AnimCurveSpeedFeature speedFeature = null;
            for (int k = 0; k < keys.Length; ++k)
            {
                int sign = time.CompareTo(KeyTime(keys, k));
                if (sign <= 0)
                {
                    break;
                }
                AnimCurveSpeedFeature feature = GetSpeedFeature(KeyFeatures(keys, k));
                if (feature != null && feature.speed != null)
                {
                    i = k;
                    speedFeature = feature;
                }
            }
            if (speedFeature != null && i >= 0)
            {
                float leftTime = KeyTime(keys, i);
                // span counts keys, not seconds, and is clamped to the last key. Example: a speed
                // key at index 1 with span 3 in a four-key list ends at index 3.
                int j = Math.Min(speedFeature.span + i, keys.Length - 1);
                float rightTime = KeyTime(keys, j);
                // i equals j when the speed key is the last key, which would leave a zero-width
                // span; time beyond the span's end is returned unchanged.
                if (leftTime <= time && time <= rightTime && i != j)
                {
                    float ratio = (time - leftTime) / (rightTime - leftTime);
                    // ignoreSpeed true keeps the speed curve from being remapped by its own speed
                    // features, and ratio doubles as the result when the speed curve has no keys.
                    ratio = FloatBezierEvaluator.Evaluator.Evaluate(speedFeature.speed, ratio, true, ratio);
                    // Clamping keeps the remapped time inside the span even if the speed curve
                    // leaves 0..1.
                    return Mathf.Clamp(ratio * (rightTime - leftTime) + leftTime, leftTime, rightTime);
                }
            }
            return time;
        }

        /// <summary>
        /// Only the first speed feature in a key's list is used.
        /// </summary>
        private AnimCurveSpeedFeature GetSpeedFeature(AnimCurveFeature[] features)
        {
            if (features != null)
            {
                for (int i = 0; i < features.Length; ++i)
                {
                    if (features[i] is AnimCurveSpeedFeature)
                    {
                        return features[i] as AnimCurveSpeedFeature;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Vector3 segments use a cubic Bezier whose inner control points are the key values offset by
    /// the tangents, not scaled by segment duration as in the Hermite types.
    /// </summary>
    public class Vector3BezierEvaluator : BezierEvaluator<Vector3>
    {
        public Vector3BezierEvaluator()
        {
        }

        public static readonly Vector3BezierEvaluator Evaluator = new Vector3BezierEvaluator();

        protected override Vector3 BezierLerp(CurveType curveType, float deltaTime, Vector3 leftValue, Vector3 rightValue,
                                                    Vector3 outTangent, Vector3 inTangent, float ratio, Vector3 round)
        {
            // The ratio is clamped, so this evaluator never extrapolates past either key.
            float t = Mathf.Clamp01(ratio);
            // Rotation angles are rewritten per axis before interpolating so the sweep takes the
            // shortest way or the requested number of turns.
            if (curveType == CurveType.CurveRotation || curveType == CurveType.CurveChildRotation)
            {
                RotateDirectionModification(ref leftValue, ref rightValue, round);
            }
            // Both tangents zero means a straight lerp; Vector3Equals passes only exact equality,
            // since no nonzero float difference is below float.Epsilon.
            if (Vector3Equals(outTangent, Vector3.zero) && Vector3Equals(inTangent, Vector3.zero))
            {
                return Vector3.Lerp(leftValue, rightValue, t);
            }

            // Example: left 0, right 10, outTangent 2, inTangent 2 gives control points 2 and 8;
            // at t 0.5 the result is 0 * 0.125 + 2 * 0.375 + 8 * 0.375 + 10 * 0.125 = 5.
            Vector3 middleAnchor0Position = leftValue + outTangent;
            Vector3 middleAnchor1Position = rightValue - inTangent;
            float ratioInverse = 1.0f - t;
            return leftValue * ratioInverse * ratioInverse * ratioInverse +
                        middleAnchor0Position * 3 * t * ratioInverse * ratioInverse +
                        middleAnchor1Position * 3 * t * t * ratioInverse +
                        rightValue * t * t * t;
        }

        /// <summary>
        /// round is rounded per axis to a whole number of turns before use.
        /// </summary>
        private void RotateDirectionModification(ref Vector3 s, ref Vector3 t, Vector3 round)
        {
            RotateDirectionModificationOneAxis(ref s.x, ref t.x, Mathf.RoundToInt(round.x));
            RotateDirectionModificationOneAxis(ref s.y, ref t.y, Mathf.RoundToInt(round.y));
            RotateDirectionModificationOneAxis(ref s.z, ref t.z, Mathf.RoundToInt(round.z));
        }

        /// <summary>
        /// Only t changes, except in the round 0 case, where either endpoint may gain 360 degrees.
        /// </summary>
        private void RotateDirectionModificationOneAxis(ref float s, ref float t, int round)
        {
            // With round 0, angles in 0..360 that lie on opposite halves are unwrapped when that
            // shortens the sweep; angles outside 0..360 are left alone.
            if (round == 0)
            {
                float s1 = s + 360.0f;
                float t1 = t + 360.0f;

                // Example: s 10, t 350 gives |10 - 350| = 340 against |370 - 350| = 20, so s
                // becomes 370 and the lerp runs from 370 to 350 through 360.
                if (s >= 0.0f && s < 180.0f && t >= 180.0f && t < 360.0f && Mathf.Abs(s - t) > Mathf.Abs(s1 - t))
                {
                    s = s1;
                }
                else if (t >= 0.0f && t < 180.0f && s >= 180.0f && s < 360.0f && Mathf.Abs(s - t) > Mathf.Abs(s - t1))
                {
                    t = t1;
                }
            }
            else if (round > 0)
            {
                // A positive round adds forward turns so t ends at or above s. Example: s 20, t
                // 10, round 1 gives t 370; s 10, t 20, round 1 leaves t at 20, and round 2 makes
                // it 380.
                if (s <= t)
                {
                    t = t + 360 * (round - 1);
                }
                else
                {
                    t = t + 360 * round;
                }
            }
            else
            {
                // A negative round mirrors this backwards. Example: s 10, t 20, round -1 gives t
                // -340; s 20, t 10, round -1 leaves t at 10.
                if (s >= t)
                {
                    t = t + 360 * (round + 1);
                }
                else
                {
                    t = t + 360 * (round);
                }
            }
       }

        private bool Vector3Equals(Vector3 a, Vector3 b)
        {
            return Mathf.Abs(a.x - b.x) < float.Epsilon && Mathf.Abs(a.y - b.y) < float.Epsilon && Mathf.Abs(a.z - b.z) < float.Epsilon;
        }

        /// <summary>
        /// The first AnimCurveRoundFeature wins; none means zero, the shortest-way case.
        /// </summary>
        protected override Vector3 RoundValue(AnimCurveFeature[] features)
        {
            if (features != null)
            {
                for (int i = 0; i < features.Length; ++i)
                {
                    if (features[i] is AnimCurveRoundFeature)
                    {
                        return (features[i] as AnimCurveRoundFeature).round;
                    }
                }
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Finds the ratio at which arc length from the start reaches fraction t of the whole
        /// segment, by Newton steps of length error over speed. It stops after 100 steps or once a
        /// step moves less than 0.01, and returns the last new ratio.
        /// </summary>
        private float EvenBezierRatio(float t, float timeSpan, Vector3[] p)
        {
            float targetLength = t * BezierLength(1.0f, timeSpan, p);
            float oldRatio = t;
            float newRatio = 0.0f;
            for (int i = 0; i < 100; ++i)
            {
                float curLength = BezierLength(oldRatio, timeSpan, p);
                float velocity = BezierSpeed(oldRatio, p);
                newRatio = oldRatio - (curLength - targetLength) / velocity;
                if (Mathf.Abs(oldRatio - newRatio) < 0.01f)
                {
                    break;
                }
                oldRatio = newRatio;
            }
            return newRatio;
        }

        /// <summary>
        /// Magnitude of the derivative of the cubic Bezier with control points p[0] to p[3], in
        /// curve units per unit of ratio.
        /// </summary>
        private float BezierSpeed(float t, Vector3[] p)
        {
            float ratioInverse = 1.0f - t;
            Vector3 speed = ((-3) * p[0] * ratioInverse * ratioInverse + 3 * p[1] * ratioInverse * ratioInverse -
                             6 * p[1] * ratioInverse * t + 6 * p[2] * ratioInverse * t -
                             3 * p[2] * t * t + 3 * p[3] * t * t);
            return speed.magnitude;
        }

        /// <summary>
        /// Simpson's rule over ratio 0..ratio, with about 30 samples per second of segment time.
        /// Example: timeSpan 1 and ratio 1 give n 30, m 15 and h 1/30.
        /// </summary>
        private float BezierLength(float ratio, float timeSpan, Vector3[] p)
        {
            int n = Mathf.FloorToInt(timeSpan * 30.0f * ratio);
            // Simpson's rule needs an even interval count, so an odd n is rounded up.
            if (n % 2 == 1)
            {
                n++;
            }

            // Short segments or small ratios can floor n to 0, which gives zero length.
            if (n == 0)
            {
                return 0.0f;
            }

            int m = n / 2;
            float sum1 = 0.0f;
            float sum2 = 0.0f;
            float h = ratio / n;
            for (int i = 0; i < m; ++i)
            {
                sum1 += BezierSpeed((2 * i + 1) * h, p);
            }

            for (int i = 1; i < m; ++i)
            {
                sum2 += BezierSpeed(2 * i * h, p);
            }

            // Odd-index samples carry weight 4, interior even ones weight 2 and the two ends
            // weight 1.
            return (BezierSpeed(0.0f, p) + BezierSpeed(ratio, p) + 2 * sum2 + 4 * sum1) * h / 3.0f;
        }

        /// <summary>
        /// Builds control points from two keys as BezierLerp does, with the key time difference
        /// setting the sample count.
        /// </summary>
        public float BezierLength(float ratio, AnimKeyFrame<Vector3> start, AnimKeyFrame<Vector3> end)
        {
            return BezierLength(ratio, end.time - start.time,
                new Vector3[] { start.Value, start.Value + start.outTangent, end.Value - end.inTangent, end.Value });
        }
    }

    // 用于Vector2，float, Color
    public abstract class SimpleBezierEvaluator<T> : BezierEvaluator<T>
    {
        /// <summary>
        /// Cubic Hermite weights for start value, start handle, end handle and end value. Example:
        /// ratio 0.5 gives a 0.5, b 0.125, c -0.125, d 0.5, so zero tangents give the midpoint.
        /// </summary>
        protected void CalcuateParam(float ratio, out float a, out float b, out float c, out float d)
        {
            float ratio2 = ratio * ratio;
            float ratio3 = ratio2 * ratio;
            a = 2 * ratio3 - 3 * ratio2 + 1;
            b = ratio3 - 2 * ratio2 + ratio;
            c = ratio3 - ratio2;
            d = -2 * ratio3 + 3 * ratio2;
        }

    }

    public class Vector2BezierEvaluator : SimpleBezierEvaluator<Vector2>
    {
        public Vector2BezierEvaluator()
        {
        }

        public static readonly Vector2BezierEvaluator Evaluator = new Vector2BezierEvaluator();

        protected override Vector2 BezierLerp(CurveType curveType, float deltaTime, Vector2 leftValue, Vector2 rightValue,
            Vector2 outTangent, Vector2 inTangent, float ratio, Vector2 round)
        {
            // Tangents are scaled by the segment duration so they act as slopes per unit of ratio
            // in the Hermite form.
            Vector2 leftHandle = outTangent * deltaTime;
            Vector2 rightHandle = inTangent * deltaTime;

            float a, b, c, d;
            CalcuateParam(ratio, out a, out b, out c, out d);
            return a * leftValue + b * leftHandle + c * rightHandle + d * rightValue;
        }
    }

    public class ColorBezierEvaluator : SimpleBezierEvaluator<Color>
    {
        public ColorBezierEvaluator()
        {
        }

        public static readonly ColorBezierEvaluator Evaluator = new ColorBezierEvaluator();

        protected override Color BezierLerp(CurveType curveType, float deltaTime, Color leftValue, Color rightValue,
            Color outTangent, Color inTangent, float ratio, Color round)
        {
            // Same Hermite form as Vector2, applied to each colour channel.
            Color leftHandle = outTangent * deltaTime;
            Color rightHandle = inTangent * deltaTime;

            float a, b, c, d;
            CalcuateParam(ratio, out a, out b, out c, out d);
            return a * leftValue + b * leftHandle + c * rightHandle + d * rightValue;
        }
    }

    public class FloatBezierEvaluator : SimpleBezierEvaluator<float>
    {
        public FloatBezierEvaluator()
        {
        }

        public static readonly FloatBezierEvaluator Evaluator = new FloatBezierEvaluator();

        protected override float BezierLerp(CurveType curveType, float deltaTime, float leftValue, float rightValue,
            float outTangent, float inTangent, float ratio, float round)
        {
            // Same Hermite form as Vector2 on a single value; SpeedCurveTime also uses this
            // evaluator for speed curves.
            float leftHandle = outTangent * deltaTime;
            float rightHandle = inTangent * deltaTime;

            float a, b, c, d;
            CalcuateParam(ratio, out a, out b, out c, out d);
            return a * leftValue + b * leftHandle + c * rightHandle + d * rightValue;
        }
    }

	/// <summary>
	/// Evaluates a camera effect parameter by running each of its descriptors through the typed
	/// evaluator for that descriptor's value type.
	/// </summary>
	public class CameraEffectParamEvaluator : BezierEvaluator<CameraEffectParam>
	{
		public CameraEffectParamEvaluator()
		{
		}
		public static CameraEffectParamEvaluator Evaluator = new CameraEffectParamEvaluator();

		protected override CameraEffectParam BezierLerp(CurveType curveType, float deltaTime, CameraEffectParam leftValue, CameraEffectParam rightValue,
			CameraEffectParam outTangent, CameraEffectParam inTangent, float ratio, CameraEffectParam round)
		{
			// Not reached from the DoEvaluate below, which never interpolates a camera effect
			// parameter as a whole.
			return null;
		}

		/// <summary>
		/// defaultValue must not be null and is changed in place: each component is replaced by the
		/// curve's value at time, with its current value as fallback, and the same object is
		/// returned with tween false.
		/// </summary>
		protected override CameraEffectParam DoEvaluate(AnimCurveMetadata curve, KeyFrameGetter originGetter, float time, bool ignoreSpeed, CameraEffectParam defaultValue, out bool tween)
		{
            // Descriptors of a type other than float, Vector2, Vector3 or Color are skipped.
            for (int i = 0; i < defaultValue.CalculateDescriptors.Length; i++) {
                var desc = defaultValue.CalculateDescriptors[i];
                if (desc is CameraEffectParamDescriptor<float>) {
                    var fdesc = desc as CameraEffectParamDescriptor<float>;
                    // Evaluate with a descriptor goes through the shared KeyFrameGetter of that
                    // type, whose desc is overwritten on each iteration.
                    fdesc.SetValueWithCameraEffect(defaultValue, FloatBezierEvaluator.Evaluator.Evaluate(curve, fdesc, time, ignoreSpeed, fdesc.GetValueWithCameraEffect(defaultValue)));
                }
                else if (desc is CameraEffectParamDescriptor<Vector2>) {
                    var vdesc = desc as CameraEffectParamDescriptor<Vector2>;
                    vdesc.SetValueWithCameraEffect(defaultValue, Vector2BezierEvaluator.Evaluator.Evaluate(curve, vdesc, time, ignoreSpeed, vdesc.GetValueWithCameraEffect(defaultValue)));
                }
                else if (desc is CameraEffectParamDescriptor<Vector3>) {
                    var vdesc = desc as CameraEffectParamDescriptor<Vector3>;
                    vdesc.SetValueWithCameraEffect(defaultValue, Vector3BezierEvaluator.Evaluator.Evaluate(curve, vdesc, time, ignoreSpeed, vdesc.GetValueWithCameraEffect(defaultValue)));
                }
                else if (desc is CameraEffectParamDescriptor<Color>) {
                    var vdesc = desc as CameraEffectParamDescriptor<Color>;
                    vdesc.SetValueWithCameraEffect(defaultValue, ColorBezierEvaluator.Evaluator.Evaluate(curve, vdesc, time, ignoreSpeed, vdesc.GetValueWithCameraEffect(defaultValue)));
                }
            }
            tween = false;
            return defaultValue;
		}
	}
}
