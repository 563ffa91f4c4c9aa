/*
 * Holds screen fade effect settings made of one fade color, which Load reads and ConvertToAnimData
 * copies onto a new Anim.ScreenFadeParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 屏幕淡化镜头特效配置
    /// </summary>
    public sealed partial class ScreenFadeParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public UnityEngine.Color fadeColor;


        public ScreenFadeParamMetadata()
        {
        }

        /// <summary>
        /// Each call builds a fresh object, and the metadata keeps no reference to it.
        /// </summary>
        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            Anim.ScreenFadeParam metadata = new Anim.ScreenFadeParam();
            metadata.fadeColor = fadeColor;
            LogConvert(metadata);
            return metadata;
        }

        public override void Load(IOctetsReader reader)
        {
            fadeColor = reader.ReadColor();
        }

        public override ushort GetMetadataType()
        {
            return 10610;
        }
    }
}
