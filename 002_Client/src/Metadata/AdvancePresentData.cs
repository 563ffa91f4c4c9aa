/*
 * Holds a position offset and a rotation offset, each read as a Vector3 in that order. The
 * constructor starts both at zero, so an instance that is never loaded applies no offset.
 */
namespace Metadata
{
    using Unique.IO;
    using UnityEngine;

    public sealed class AdvancePresentData : ILoadable, IMetadata
    {
        public Vector3 OffsetPosition;
        public Vector3 OffsetRotation;

        public void Load(IOctetsReader reader)
        {
            this.OffsetPosition = reader.ReadVector3();
            this.OffsetRotation = reader.ReadVector3();
        }

        public ushort GetMetadataType()
        {
            return 10016;
        }

        public AdvancePresentData()
        {
            this.OffsetPosition = Vector3.zero;
            this.OffsetRotation = Vector3.zero;
        }
    }
}
