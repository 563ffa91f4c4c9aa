/*
 * Holds bloom camera effect settings: Load reads four floats in the order threshold, lowAngle,
 * highAngle, characterLightScale, and ConvertToAnimData copies them onto a new
 * Anim.BloomEffectParam.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// Bloom镜头特效配置
    /// </summary>
    public sealed partial class BloomEffectParamMetadata:CameraEffectParamMetadata, global::Metadata.ILoadable
    {
        public float threshold;

        public float lowAngle;

        public float highAngle;

        public float characterLightScale;


        public BloomEffectParamMetadata()
        {
        }

        /// <summary>
        /// Each call returns a new object, typed as the base Anim.CameraEffectParam.
        /// </summary>
        public override Anim.CameraEffectParam ConvertToAnimData()
        {
            Anim.BloomEffectParam metadata = new Anim.BloomEffectParam();
            metadata.threshold = threshold;
            metadata.lowAngle = lowAngle;
            metadata.highAngle = highAngle;
            metadata.characterLightScale = characterLightScale;
            LogConvert(metadata);
            return metadata;
        }

        /// <summary>
        /// The record is four floats with no flags or counts, so its size is fixed.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            threshold = reader.ReadSingle();
            lowAngle = reader.ReadSingle();
            highAngle = reader.ReadSingle();
            characterLightScale = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10070;
        }
    }
}
