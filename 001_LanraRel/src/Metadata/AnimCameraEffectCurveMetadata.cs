/*
 * Reads a camera-effect curve from a binary reader and converts it into an AnimCameraEffectCurve.
 * Load fills the curve type, the disabled flag and a keyframe array whose elements MetaFactory
 * creates from a type id found in the stream. Conversion copies the shared fields through the base
 * class and turns each keyframe into a keyframe of CameraEffectParam.
 */
using Anim;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	/// <summary>
	/// 镜头效果贝塞尔曲线元数据
	/// </summary>
	public sealed class AnimCameraEffectCurveMetadata : AnimCurveMetadataMetadata, ILoadable
	{		
		public AnimCameraEffectCurveMetadata(){
		}

        public override Anim.AnimCurveMetadata ConvertToAnimData()
		{
			Anim.AnimCameraEffectCurve animData = new Anim.AnimCameraEffectCurve ();
			this.CopyValueToAnimData (animData);
			return animData;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
        public void CopyValueToAnimData(Anim.AnimCameraEffectCurve animData)
		{
            base.CopyValueToAnimData(animData);
			if (this.keyframes != null)
            {
                // The converted array has the same length as the source; a null source array gives
                // null keyframes on the result.
                animData.keyframes = new Anim.AnimKeyFrame<Anim.CameraEffectParam>[this.keyframes.Length];
                for (int i = 0; i < animData.keyframes.Length; i++)
                {
                    animData.keyframes[i] = this.keyframes[i].ConvertToAnimData<Anim.CameraEffectParam>();
                }
				
			} else
            {
				animData.keyframes = null;
			}
		}		

		/// <summary>
		///load from reader
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.curveType = reader.ReadInt32();
			this.disabled = reader.ReadBoolean();
		    // The count prefix sizes the array, and a count of 0 gives an empty array. Each slot
		    // has a presence flag, and slots whose flag is false stay null.
		    this.keyframes = new AnimKeyFrameMetadata[reader.ReadInt32()];
		    for (int i = 0; i < this.keyframes.Length; i++)
		    {
			    if (reader.ReadBoolean()) {
                    // The element's concrete class comes from the ushort type id read just before
                    // its data, and that element then reads the rest of its own fields.
                    this.keyframes[i] = (AnimKeyFrameMetadata)MetaFactory.Create(reader.ReadUInt16());
                    this.keyframes[i].Load(reader);
			    }
		    }		    	
		}
		public override ushort GetMetadataType()
		{
            // Type id this class reports for itself.
            return 10027;
		}	
	}
}
