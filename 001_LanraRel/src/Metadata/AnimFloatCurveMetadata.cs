/*
 * Loads a float curve from a binary reader and converts it into an AnimFloatCurve whose keyframes
 * are AnimKeyFrame<float>. Load reads the shared curve fields and a count-prefixed array of
 * optional keyframes, which MetaFactory creates from a ushort type id. Conversion copies the
 * shared fields through the base and asks each keyframe to convert itself.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	/// <summary>
	/// Float贝塞尔曲线元数据
	/// </summary>
	public sealed class AnimFloatCurveMetadata : AnimCurveMetadataMetadata, ILoadable
	{		
		public AnimFloatCurveMetadata(){
		}

        public override Anim.AnimCurveMetadata ConvertToAnimData()
		{
			Anim.AnimFloatCurve animData = new Anim.AnimFloatCurve ();
			this.CopyValueToAnimData (animData);
			return animData;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
        public void CopyValueToAnimData(Anim.AnimFloatCurve animData)
		{
            base.CopyValueToAnimData(animData);
			if (this.keyframes != null)
            {
                animData.keyframes = new Anim.AnimKeyFrame<float>[this.keyframes.Length];
                for (int i = 0; i < animData.keyframes.Length; i++)
                {
                    // Each keyframe decides its own conversion. AnimKeyFrame_Vector3, for example,
                    // returns null for float because its result is cast with as.
                    animData.keyframes[i] = this.keyframes[i].ConvertToAnimData<float>();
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
		    // Slots whose presence flag is false remain null; a count of 0 gives an empty array.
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
            // Type id this class reports. AnimCurveSpeedFeatureMetadata passes the same id to
            // MetaFactory when it loads its speed curve.
            return 10032;
		}	
	}
}
