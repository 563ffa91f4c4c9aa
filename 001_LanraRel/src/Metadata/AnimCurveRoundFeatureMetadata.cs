/*
 * Loads a rotation feature, a direction vector plus the span shared with other features, and
 * converts it into an AnimCurveRoundFeature.
 */
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// 旋转特征Metadata
	/// </summary>
	public sealed class AnimCurveRoundFeatureMetadata : AnimCurveFeatureMetadata, ILoadable
	{
		/// <summary>
		/// 旋转方向
		/// </summary>
		public UnityEngine.Vector3 round;
		
		public AnimCurveRoundFeatureMetadata(){
		}

        override public Anim.AnimCurveFeature ConvertToAnimData()
		{
			Anim.AnimCurveRoundFeature animData = new Anim.AnimCurveRoundFeature ();
			this.CopyValueToAnimData (animData);
			return animData;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
		public void CopyValueToAnimData(Anim.AnimCurveRoundFeature animData)
		{
            // The base copies span before the rotation vector is set.
            base.CopyValueToAnimData(animData);
            animData.round = this.round;
		}		

		/// <summary>
		///load from reader
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			// Stream order puts the vector before the span: a Vector3 followed by an int32.
			this.round = reader.ReadVector3();
			this.span = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
            return 10030;
		}
	}
}
