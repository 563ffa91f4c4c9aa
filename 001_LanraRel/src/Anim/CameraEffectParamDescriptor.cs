/*
 * Provides descriptors that read and write one typed value on a CameraEffectParam. The generic
 * abstract layer adds a title and the get and set entry points. The two-argument class checks that
 * the parameter is of its concrete type TP and forwards to getter and setter delegates.
 * FloatKeyFrameParamDescriptor instead reaches into a float curve on the parameter and reads or
 * writes one keyframe's value or tangent.
 */
using System;

namespace Anim
{
	public abstract class CameraEffectParamDescriptor
	{
	}

	public class CameraEffectParamDescriptor<TP, T> : CameraEffectParamDescriptor<T>
		where TP : class
	{
		protected readonly Func<TP, T> getter;
		protected readonly Action<TP, T> setter;

		public CameraEffectParamDescriptor(string title, Func<TP, T> getter, Action<TP, T> setter) : base(title)
		{
			this.getter = getter;
			this.setter = setter;
		}

		public override void SetValueWithCameraEffect(CameraEffectParam param, T value)
		{
			// A parameter of another type, or null, is ignored on set and yields default(T) on
			// get.
			if (param is TP)
			{
				SetValue(param as TP, value);
			}
		}

		public override T GetValueWithCameraEffect(CameraEffectParam param)
		{
			if (param is TP)
			{
				return GetValue(param as TP);
			}
			return default(T);
		}

		public virtual void SetValue(TP param, T value)
		{
			if (setter != null)
			{
				setter(param, value);
			}
		}

		public virtual T GetValue(TP param)
		{
			if (getter != null)
			{
				return getter(param);
			}
			return default(T);
		}
	}

	public abstract class CameraEffectParamDescriptor<T> : CameraEffectParamDescriptor
	{
		public readonly string title;

		protected CameraEffectParamDescriptor(string title)
		{
			this.title = title;
		}

		public abstract T GetValueWithCameraEffect (CameraEffectParam param);

		public abstract void SetValueWithCameraEffect (CameraEffectParam param, T value);
	}

	public class FloatKeyFrameParamDescriptor<TP> : CameraEffectParamDescriptor<TP, float>
		where TP : CameraEffectParam
	{
		public const int Value = 0;
		public const int OutTangent = 1;
		public const int InTangent = 2;
		readonly Func<TP, AnimFloatCurve> _curveGetter;
		readonly int _index;
		readonly int _property;

		/// <summary>
		/// The base delegates are passed as null because SetValue and GetValue are overridden here.
		/// property must be one of the Value, OutTangent and InTangent codes; with any other code,
		/// sets do nothing and gets return 0.
		/// </summary>
		public FloatKeyFrameParamDescriptor(Func<TP, AnimFloatCurve> curveGetter, int index, int property) : base(string.Empty, null, null)
		{
			_curveGetter = curveGetter;
			_index = index;
			_property = property;
		}

		public override void SetValue(TP param, float value)
		{
			if (_curveGetter != null)
			{
				var curve = _curveGetter(param);

				if (curve != null && curve.keyframes != null)
				{
					var i = KeyIndex(curve);
					if (i >= 0)
					{
						if (_property == Value)
						{
							curve.keyframes [i].Value = value;
						}
						else if (_property == InTangent)
						{
							curve.keyframes [i].inTangent = value;
						}
						else if (_property == OutTangent)
						{
							curve.keyframes [i].outTangent = value;
						}
					}
				}
			}
		}

		public override float GetValue(TP param)
		{
			if (_curveGetter != null)
			{
				var curve = _curveGetter(param);

				if (curve != null && curve.keyframes != null)
				{
					var i = KeyIndex(curve);
					if (i >= 0)
					{
						if (_property == Value)
						{
							return curve.keyframes [i].Value;
						}
						else if (_property == InTangent)
						{
							return curve.keyframes [i].inTangent;
						}
						else if (_property == OutTangent)
						{
							return curve.keyframes [i].outTangent;
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Negative indexes count from the end: with 4 keyframes, -1 gives 3 and -4 gives 0, while
		/// 4 or -5 give -1 and the access is skipped.
		/// </summary>
		int KeyIndex(AnimFloatCurve curve)
		{
			if (_index >= 0 && _index < curve.keyframes.Length)
			{
				return _index;
			}
			else if (_index < 0 && curve.keyframes.Length + _index >= 0)
			{
				return curve.keyframes.Length + _index;
			}
			else
			{
				return -1;
			}
		}
	}
}
