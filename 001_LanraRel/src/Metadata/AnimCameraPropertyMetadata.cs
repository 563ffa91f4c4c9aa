/*
 * Holds a camera's near and far clip planes and field of view on top of the inherited position,
 * rotation and scale; Load fills them from a reader and ConvertToAnimData turns them into a
 * runtime Anim.AnimCameraProperty.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// Camera配置
    /// </summary>
    public sealed partial class AnimCameraPropertyMetadata:AnimUnitPropertyMetadata, global::Metadata.ILoadable
    {
        public float nearClipPlane;

        public float farClipPlane;

        public float fieldOfView;


        public AnimCameraPropertyMetadata()
        {
        }

        public override Anim.AnimUnitProperty ConvertToAnimData()
        {
            var animData = new Anim.AnimCameraProperty();
            CopyValueToAnimData(animData);
            return animData;
        }

        public void CopyValueToAnimData(Anim.AnimCameraProperty animData)
        {
            // Calls the base overload that takes Anim.AnimUnitProperty, so the three inherited
            // vectors are copied before the camera values.
            base.CopyValueToAnimData(animData);
            animData.nearClipPlane = nearClipPlane;
            animData.farClipPlane = farClipPlane;
            animData.fieldOfView = fieldOfView;
        }

        public override void Load(IOctetsReader reader)
        {
            // The stream holds the three camera floats first and the inherited vectors after them,
            // which is not the order they are copied in; a writer must produce exactly this order.
            nearClipPlane = reader.ReadSingle();
            farClipPlane = reader.ReadSingle();
            fieldOfView = reader.ReadSingle();
            position = reader.ReadVector3();
            euler_angles = reader.ReadVector3();
            scale = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10028;
        }
    }
}
