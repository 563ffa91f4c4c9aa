/*
 * Loads a Vector3 keyframe and converts it into an AnimKeyFrame<Vector3>. The keyframe holds a
 * value, in and out tangents, a career position offset flag and the shared keyframe fields. Its
 * own fields come first in the stream, followed by the base fields and a count-prefixed array of
 * optional features, which MetaFactory creates from a ushort type id.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	/// <summary>
	/// Vector3贝塞尔曲线关键帧Metadata
	/// </summary>
	public sealed class AnimKeyFrame_Vector3 : AnimKeyFrameMetadata, ILoadable
	{		
		/// <summary>
		/// 关键帧的值
		/// </summary>
		public UnityEngine.Vector3 value;
		
		/// <summary>
		/// 关键帧左控制点，关键帧左侧曲线的切线
		/// </summary>
		public UnityEngine.Vector3 inTangent;
		
		/// <summary>
		/// 关键帧右控制点，关键帧右侧曲线的切线
		/// </summary>
		public UnityEngine.Vector3 outTangent;
		
		/// <summary>
		/// 是否是角色位置偏移
		/// </summary>
		public bool isCareerPosOffset;
		
		public AnimKeyFrame_Vector3(){
		}

        public override Anim.AnimKeyFrame<T> ConvertToAnimData<T>()
		{
			Anim.AnimKeyFrame<UnityEngine.Vector3> animData = new Anim.AnimKeyFrame<UnityEngine.Vector3> ();
			this.CopyValueToAnimData (animData);
			// The result is always built as a Vector3 keyframe and cast with as, so any T other
			// than Vector3 yields null; AnimVector3CurveMetadata asks for Vector3 and gets the
			// keyframe.
			return animData as Anim.AnimKeyFrame<T>;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
		public void CopyValueToAnimData(Anim.AnimKeyFrame< UnityEngine.Vector3> animData)
		{
			// The base copies time, flags, index and converted features before the
			// Vector3-specific data.
			base.CopyValueToAnimData(animData);
			animData.Value = this.value;
			animData.inTangent = this.inTangent;
			animData.outTangent = this.outTangent;
			animData.isCareerPosOffset = this.isCareerPosOffset;
		}		

		/// <summary>
		///load from reader
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.value = reader.ReadVector3();
			this.inTangent = reader.ReadVector3();
			this.outTangent = reader.ReadVector3();
			this.isCareerPosOffset = reader.ReadBoolean();
			// The shared keyframe fields follow the subclass fields: a float time, two booleans
			// and an int32 index.
			this.time = reader.ReadSingle();
			this.smooth = reader.ReadBoolean();
			this.tween = reader.ReadBoolean();
			this.index = reader.ReadInt32();
		    // Feature slots with a false presence flag stay null; present ones are created from
		    // the ushort type id and load their own data.
		    this.features = new AnimCurveFeatureMetadata[reader.ReadInt32()];
		    for (int i = 0; i < this.features.Length; i++)
		    {
			    if (reader.ReadBoolean()) {
                    this.features[i] = (AnimCurveFeatureMetadata)MetaFactory.Create(reader.ReadUInt16());
                    this.features[i].Load(reader);
			    }
		    }		    	
		}
		public override ushort GetMetadataType()
		{
            // Type id this keyframe class reports.
            return 10035;
		}	
	}
}
