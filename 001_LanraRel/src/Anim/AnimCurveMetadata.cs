/*
 * Holds editable animation curves that can be deep-copied and turned into metadata objects. The
 * abstract base holds the curve type and the disabled flag, the generic layer adds a keyframe
 * array, and the three concrete curves for Vector3, float and camera-effect values each create
 * their own metadata subtype. Conversion starts in the concrete ConvertToMetadata and passes the
 * new object up through CopyValueToMetadata, so each layer fills its own fields. Cloning starts
 * from a member-wise copy and then replaces the shared keyframe array.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Anim
{
	// 动画曲线基类
	[AnimTemplateInclude(typeof(AnimVector3Curve))]
	[AnimTemplateInclude(typeof(AnimCameraEffectCurve))]
	[AnimTemplateInclude(typeof(AnimFloatCurve))]
	[Serializable]
	public abstract class AnimCurveMetadata
	{
		// 对象属性的名称
		public CurveType curveType;
		// 是否可用
		public bool disabled;

		public abstract AnimCurveMetadata Clone();

		public abstract Metadata.AnimCurveMetadataMetadata ConvertToMetadata();

		protected virtual void CopyValueToMetadata (Metadata.AnimCurveMetadataMetadata metadata)
		{
			metadata.curveType = (int)curveType;
			metadata.disabled = disabled;
		}
	}

	public abstract class AnimCurveMetadata<T> : AnimCurveMetadata
	{
		// 属性值可用于实现的关键点
		public AnimKeyFrame<T>[] keyframes;

		public override AnimCurveMetadata Clone()
		{
			// MemberwiseClone leaves copy.keyframes pointing at this curve's array, so
			// CloneKeyFrames must run next or edits to the copy would change the original's keys;
			// a null keyframe array stays null in the copy.
			var copy = MemberwiseClone() as AnimCurveMetadata<T>;
			CloneKeyFrames(copy);
			return copy;
		}

		protected virtual void CloneKeyFrames(AnimCurveMetadata<T> target)
		{
			if (target != null && this.keyframes != null)
			{
				target.keyframes = new AnimKeyFrame<T>[this.keyframes.Length];
				for (var i = 0; i < this.keyframes.Length; ++i)
				{
					target.keyframes [i] = this.keyframes [i].Clone ();
				}
			}
		}

		protected override void CopyValueToMetadata (Metadata.AnimCurveMetadataMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			// A null keyframe array is written as null in the metadata, not as an empty array.
			if (keyframes != null)
			{
				metadata.keyframes = new Metadata.AnimKeyFrameMetadata[keyframes.Length];
				for (var i =0; i < metadata.keyframes.Length; ++i)
				{
					metadata.keyframes [i] = keyframes [i].ConvertToMetadata ();
				}
			}
			else
			{
				metadata.keyframes = null;
			}
		}
	}

	public class AnimVector3Curve : AnimCurveMetadata<Vector3>
	{

		public override Metadata.AnimCurveMetadataMetadata ConvertToMetadata()
		{
			var metadata = new Metadata.AnimVector3CurveMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}

	public class AnimFloatCurve : AnimCurveMetadata<float>
	{

		public override Metadata.AnimCurveMetadataMetadata ConvertToMetadata()
		{
			var metadata = new Metadata.AnimFloatCurveMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}

	public class AnimCameraEffectCurve : AnimCurveMetadata<CameraEffectParam>
	{
		/// <summary>
		/// AnimKeyFrame.Clone copies Value and the tangents as references, which for the
		/// class-typed CameraEffectParam would leave both curves sharing one parameter object, so
		/// each non-null one is cloned again here; the Value setter stores straight to the field
		/// because T is not Vector3.
		/// </summary>
		protected override void CloneKeyFrames (AnimCurveMetadata<CameraEffectParam> target)
		{
			if (target != null && this.keyframes != null)
			{
				target.keyframes = new AnimKeyFrame<CameraEffectParam>[this.keyframes.Length];
				for (var i = 0; i < this.keyframes.Length; ++i)
				{
					target.keyframes [i] = this.keyframes [i].Clone ();
					if (this.keyframes [i].Value != null)
					{
						target.keyframes [i].Value = this.keyframes [i].Value.Clone ();
					}
					if (this.keyframes [i].inTangent != null)
					{
						target.keyframes [i].inTangent = this.keyframes [i].inTangent.Clone ();
					}
					if (this.keyframes [i].outTangent != null)
					{
						target.keyframes [i].outTangent = this.keyframes [i].outTangent.Clone ();
					}
				}
			}
		}

		public override Metadata.AnimCurveMetadataMetadata ConvertToMetadata()
		{
			var metadata = new Metadata.AnimCameraEffectCurveMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}
}
