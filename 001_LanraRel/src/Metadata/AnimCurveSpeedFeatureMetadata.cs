using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// 速率特征Metadata
	/// </summary>
	public sealed class AnimCurveSpeedFeatureMetadata : AnimCurveFeatureMetadata, ILoadable
	{
		/// <summary>
		/// 速率
		/// </summary>
		public AnimFloatCurveMetadata speed;
		
		public AnimCurveSpeedFeatureMetadata(){
		}

        override public Anim.AnimCurveFeature ConvertToAnimData()
		{
			Anim.AnimCurveSpeedFeature animData = new Anim.AnimCurveSpeedFeature ();
			this.CopyValueToAnimData (animData);
			return animData;
		}
		
		/// <summary>
		/// 转成动画效果系统中的数据
		/// </summary>
		/// <returns>animData.</returns>
		public void CopyValueToAnimData(Anim.AnimCurveSpeedFeature animData)
		{
            base.CopyValueToAnimData(animData);
            // The speed curve may be absent in the data, in which case speed stays null.
            if (this.speed != null)
                animData.speed = this.speed.ConvertToAnimData() as Anim.AnimFloatCurve;
		}		

		/// <summary>
		///load from reader
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
            // A leading flag tells whether the speed curve is present; the curve comes before the
            // span in the stream.
            if (reader.ReadBoolean()) {
                this.speed = (AnimFloatCurveMetadata)MetaFactory.Create(10032);
                this.speed.Load(reader);
            }		    
			this.span = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
            return 10031;
		}
	}
}
