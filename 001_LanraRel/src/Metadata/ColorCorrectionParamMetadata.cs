/*
 * Holds color correction effect settings: Load reads two colors, overlay then grayscale, and
 * ConvertToAnimData copies them onto a new Anim.ColorCorrectionParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 颜色改变镜头特效配置
    /// </summary>
    public sealed partial class ColorCorrectionParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public UnityEngine.Color overlay;

        public UnityEngine.Color grayscale;

        public ColorCorrectionParamMetadata()
        {
        }

        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            Anim.ColorCorrectionParam metadata = new Anim.ColorCorrectionParam();
            metadata.overlay = overlay;
            metadata.grayscale = grayscale;
            LogConvert(metadata);
            return metadata;
        }

        /// <summary>
        /// The stream holds no field names, so swapping these two reads would put each color into
        /// the other field.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            overlay = reader.ReadColor();
            grayscale = reader.ReadColor();
        }

        public override ushort GetMetadataType()
        {
            return 10139;
        }
    }
}
