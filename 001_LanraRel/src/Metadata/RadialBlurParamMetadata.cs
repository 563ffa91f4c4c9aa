/*
 * Holds radial blur effect settings: Load reads point, centerX, centerY and range as four floats,
 * and ConvertToAnimData copies them onto a new Anim.RadialBlurParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 径向模糊
    /// </summary>
    public sealed partial class RadialBlurParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public float point;

        public float centerX;

        public float centerY;

        public float range;


        public RadialBlurParamMetadata()
        {
        }

        /// <summary>
        /// Unlike the other effect converters here it does not call LogConvert, but that method's
        /// body is empty, so the result is the same.
        /// </summary>
        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            var metadata = new Anim.RadialBlurParam();
            metadata.point = point;
            metadata.centerX = centerX;
            metadata.centerY = centerY;
            metadata.range = range;
            return metadata;
        }

        public override void Load(IOctetsReader reader)
        {
            point = reader.ReadSingle();
            centerX = reader.ReadSingle();
            centerY = reader.ReadSingle();
            range = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10574;
        }
    }
}
