/*
 * Holds vignetting effect settings: Load reads a color and four floats (centerX, centerY, range,
 * sharpness), and ConvertToAnimData copies them onto a new Anim.VignettingParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 暗角
    /// </summary>
    public sealed partial class VignettingParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public UnityEngine.Color color;

        public float centerX;

        public float centerY;

        public float range;

        public float sharpness;


        public VignettingParamMetadata()
        {
        }

        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            Anim.VignettingParam metadata = new Anim.VignettingParam();
            metadata.color = color;
            metadata.centerX = centerX;
            metadata.centerY = centerY;
            metadata.range = range;
            metadata.sharpness = sharpness;
            LogConvert(metadata);
            return metadata;
        }

        /// <summary>
        /// The color comes first, then the four floats, in declaration order; a writer must use the
        /// same order, as the stream has no field names.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            color = reader.ReadColor();
            centerX = reader.ReadSingle();
            centerY = reader.ReadSingle();
            range = reader.ReadSingle();
            sharpness = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10773;
        }
    }
}
