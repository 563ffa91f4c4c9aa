/*
 * Holds invert color effect settings made of one color, which Load reads and ConvertToAnimData
 * copies onto a new Anim.InvertColorParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 反色镜头特效配置
    /// </summary>
    public sealed partial class InvertColorParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public UnityEngine.Color grayscale;


        public InvertColorParamMetadata()
        {
        }

        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            Anim.InvertColorParam metadata = new Anim.InvertColorParam();
            metadata.grayscale = grayscale;
            LogConvert(metadata);
            return metadata;
        }

        public override void Load(IOctetsReader reader)
        {
            // This color is the whole record, so Load consumes exactly one color from the reader.
            grayscale = reader.ReadColor();
        }

        public override ushort GetMetadataType()
        {
            return 10337;
        }
    }
}
