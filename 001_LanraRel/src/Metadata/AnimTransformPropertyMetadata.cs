namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// Transform配置
    /// </summary>
    public sealed partial class AnimTransformPropertyMetadata:AnimUnitPropertyMetadata, global::Metadata.ILoadable
    {
        public AnimTransformPropertyMetadata()
        {
        }

        /// <summary>
        /// Creates the transform-specific runtime type but fills it only through the shared
        /// transform copy.
        /// </summary>
        public override Anim.AnimUnitProperty ConvertToAnimData()
        {
            var animData = new Anim.AnimTransformProperty();
            CopyValueToAnimData(animData);
            return animData;
        }

        /// <summary>
        /// The layout is position, rotation, scale, three Vector3 values in that order.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            position = reader.ReadVector3();
            euler_angles = reader.ReadVector3();
            scale = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            // Type id of this class in the factory.
            return 10039;
        }
    }
}
