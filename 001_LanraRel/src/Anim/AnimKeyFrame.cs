/*
 * Defines one keyframe of an animation curve: a value with in and out tangents, a time in frames,
 * smoothing and tween flags, an index and per-key features. For Vector3 keys, a career position
 * offset from AnimManager's API can be folded in: the IsCareerPosOffset setter bakes it into or
 * out of the stored value, and the Value getter adds it on the fly when running in game. Clone
 * copies the raw fields, ConvertToMetadata reads through Value, and == compares keys by index
 * alone.
 */
using Anim;
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Anim
{

	// 动画曲线KEYFRAME
	[Serializable]
	public class AnimKeyFrame<T>
	{
		// KEYFRAME的值
		public T value;
		// 曲线进入切线
		public T inTangent;
		// 曲线离开切线
		public T outTangent;
		// KEYFRAME对应的时间点（单位帧）
		public float time;
		// 是否使用平滑处理
		public bool smooth;
		// 是否使用插值处理
		public bool tween;
		// KEYFRAME的序号
		public int index;
		// 针对KEYFRAM的处理特征
		public AnimCurveFeature[] features;

		public bool isCareerPosOffset;

		[XmlIgnore]
		public bool IsCareerPosOffset
		{
			get { return isCareerPosOffset; }
			set
			{
				if (value != isCareerPosOffset)
				{
					// Only Vector3 keys can change the flag; for other types the set is ignored.
					// Example: value (1,0,0) with offset (0,2,0) becomes (1,2,0) when switched on,
					// and becomes (1,0,0) again when switched off, either by restoring oldValue
					// after an editor change or by subtracting the offset current at that moment.
					if (this.value is Vector3)
					{
						isCareerPosOffset = value;

						if (isCareerPosOffset)
						{
							oldValue = this.value;
							AddOffset();
						}
						else
						{
							if (IsEditorChange)
							{
								this.value = oldValue;
							}
							else
							{
								ReduceOffset();
							}
						}
					}
				}
			}
		}

		[XmlIgnore]
		// 取得或设置value的值
		public T Value
		{
			get
			{
				// The offset is added at read time only in game, so a stored (1,0,0) with offset
				// (0,2,0) reads as (1,2,0); outside the game the stored field is returned as is.
				if (AnimManager.Instance.IsRunInGame
					&& isCareerPosOffset
					&& typeof(T) == typeof(Vector3))
				{
					var offset = GetCareerOffset();

					return (T)(object)((Vector3)(object)value + offset);
				}

				return value;
			}
			set
			{
				if (AnimManager.Instance.IsEditor
					&& isCareerPosOffset
					&& typeof(T) == typeof(Vector3))
				{
					AddOffset();
				}
				else
				{
					this.value = value;
				}
			}
		}

		/// <summary>
		/// Holds the value saved when the offset is switched on, which AddOffset rebuilds from; it
		/// is not serialized, so after loading it stays at its default until the flag is switched
		/// on again.
		/// </summary>
		[NonSerialized]
		T oldValue;

		[XmlIgnore]
		// 是否是编辑器下修改的值
		public bool IsEditorChange { get; set; }

		private void AddOffset()
		{
			var offset = GetCareerOffset();

			value = (T)(object)((Vector3)(object)oldValue + offset);
		}

		private void ReduceOffset()
		{
			value = (T)(object)((Vector3)(object)value - GetCareerOffset());
		}

		private Vector3 GetCareerOffset()
		{
			return AnimManager.Instance.API.GetCurrentCareerOffset();
		}

		// 取得无效的KEYFRAME
		public static AnimKeyFrame<T> Invalid
		{
			get
			{
				return new AnimKeyFrame<T> { index = -1 };
			}
		}

		// 是否是无效的KEYFRAME
		public bool IsInvalid
		{
			get
			{
				return index < 0;
			}
		}

		/// <summary>
		/// No object is reported equal, not even this key itself, and every key hashes to 0; index
		/// comparison is only available through == and !=.
		/// </summary>
		public override bool Equals(object obj)
		{
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public AnimKeyFrame<T> Clone()
		{
			var copy = new AnimKeyFrame<T> ();
			// The stored value is copied to the field directly so the offset logic of the getter
			// and setter is not applied.
			copy.value = value;
			copy.inTangent = inTangent;
			copy.outTangent = outTangent;
			copy.time = time;
			copy.smooth = smooth;
			copy.tween = tween;
			copy.index = index;

			if (features != null) 
			{
				copy.features = new AnimCurveFeature[features.Length];
				for (var i = 0; i < copy.features.Length; ++i)
				{
					copy.features [i] = features [i].Clone ();
				}
			}

			copy.isCareerPosOffset = isCareerPosOffset;

			return copy;
		}

		public virtual Metadata.AnimKeyFrameMetadata ConvertToMetadata()
		{
			Metadata.AnimKeyFrameMetadata metadata = null;
			var valueType = typeof(T);
			// The branch is chosen from T at run time: only Vector3, float and CameraEffectParam
			// are handled, and any other T throws. Vector3 and float keys are read through Value,
			// so in game an active career offset is included in the written value.
			if(valueType == typeof(Vector3))
			{
				var self = this as AnimKeyFrame<Vector3>;
				metadata = new Metadata.AnimKeyFrame_Vector3{
					value = self.Value,
					inTangent = self.inTangent,
					outTangent = self.outTangent,
					isCareerPosOffset = self.isCareerPosOffset
				};
			}
			else if(valueType == typeof(float))
			{
				var self = this as AnimKeyFrame<float>;
				metadata = new Metadata.AnimKeyFrame_Float{
					value = self.Value,
					inTangent = self.inTangent,
					outTangent = self.outTangent
				};
			}
			else if(valueType == typeof(CameraEffectParam))
			{
				var self = this as AnimKeyFrame<CameraEffectParam>;

				var temp = new Metadata.AnimKeyFrame_CameraEffectParam();

				if (self.Value != null)
				{
					temp.value = self.Value.ConvertToMetadata();
				}
				else
				{
					temp.value = null;
				}
				if (self.inTangent != null)
				{
					temp.inTangent = self.inTangent.ConvertToMetadata();
				}
				else
				{
					temp.inTangent = null;
				}
				if (self.outTangent != null)
				{
					temp.outTangent = self.outTangent.ConvertToMetadata();
				}
				else
				{
					temp.outTangent = null;
				}
				metadata = temp;
			}
			else
			{
				throw new Exception(string.Format("unknown animKeyFrame<T> type, T : {0}", valueType));
			}

			metadata.time = time;
			metadata.smooth = smooth;
			metadata.tween = tween;
			metadata.index = index;

			if(features != null)
			{
				metadata.features = new Metadata.AnimCurveFeatureMetadata[features.Length];
				for (var i = 0; i < metadata.features.Length; ++i)
				{
					metadata.features [i] = features [i].ConvertToMetadata ();
				}
			}
			else
			{
				metadata.features = null;
			}
			return metadata;
		}

		/// <summary>
		/// Two keys are equal when their indices match, whatever their values, so two Invalid keys
		/// (index -1) compare equal.
		/// </summary>
		public static bool operator ==(AnimKeyFrame<T> t1, AnimKeyFrame<T> t2)
		{
			return t1.index == t2.index;
		}

		public static bool operator !=(AnimKeyFrame<T> t1, AnimKeyFrame<T> t2)
		{
			return t1.index != t2.index;
		}
	}
}
