/*
 * Loads a Vector3 curve from a binary reader and converts it into an AnimVector3Curve. Load reads
 * the curve type, the disabled flag and a count-prefixed array of optional keyframes, which
 * MetaFactory creates from a ushort type id. Conversion copies the shared fields through the base
 * class and converts each keyframe to AnimKeyFrame<Vector3>.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	/// <summary>
	/// Vector3贝塞尔曲线元数据
	/// </summary>
	public sealed class AnimVector3CurveMetadata : AnimCurveMetadataMetadata, ILoadable
	{		
		public AnimVector3CurveMetadata(){
		}

        public override Anim.AnimCurveMetadata ConvertToAnimData()
		{
			Anim.AnimVector3Curve animData = new Anim.AnimVector3Curve ();
			this.CopyValueToAnimData (animData);
			return animData;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
        public void CopyValueToAnimData(Anim.AnimVector3Curve animData)
		{
            base.CopyValueToAnimData(animData);
			if (this.keyframes != null)
            {
                animData.keyframes = new Anim.AnimKeyFrame<UnityEngine.Vector3>[this.keyframes.Length];
                for (int i = 0; i < animData.keyframes.Length; i++)
                {
                    // Asking for Vector3 matches AnimKeyFrame_Vector3, whose as cast only succeeds
                    // for that type; the result array has the same length as the source.
                    animData.keyframes[i] = this.keyframes[i].ConvertToAnimData<UnityEngine.Vector3>();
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
		    // Stream layout is an int32 curve type, a boolean disabled flag and an int32 count,
		    // then a presence flag per slot; absent slots are left null.
		    this.keyframes = new AnimKeyFrameMetadata[reader.ReadInt32()];
		    for (int i = 0; i < this.keyframes.Length; i++)
		    {
			    if (reader.ReadBoolean()) {
                    this.keyframes[i] = (AnimKeyFrameMetadata)MetaFactory.Create(reader.ReadUInt16());
                    this.keyframes[i].Load(reader);
			    }
		    }		    	
		}
		public override ushort GetMetadataType()
		{
            // Type id this class reports for itself.
            return 10042;
		}	
	}
}
