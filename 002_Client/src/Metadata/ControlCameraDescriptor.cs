/*
 * Describes a camera move: a mask, a destination position and orientation, a duration, a look
 * mode, a follow distance and a field of view, read in that order before the layer value. It
 * reports no stage references.
 */
using Unique;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    [Custom(10150)]
    public sealed class ControlCameraDescriptor : ActionDescriptor, ILoadable
    {
        public int mask;
        public Vector3 destPosition;
        public Vector3 destOrientation;
        public float duration;
        public CameraLookMode destMode;
        public float followDistance;
        public float fov;

        public ControlCameraDescriptor()
        {
            // -1 sets every bit of the mask, and it is the value in place until Load reads one
            // from the stream.
            this.mask = -1;
        }

        public override void Load(IOctetsReader reader)
        {
            this.mask = reader.ReadInt32();
            this.destPosition = reader.ReadVector3();
            this.destOrientation = reader.ReadVector3();
            this.duration = reader.ReadSingle();
            // The look mode is stored as an unsigned 16-bit value and cast straight to
            // CameraLookMode.
            this.destMode = (CameraLookMode)reader.ReadUInt16();
            this.followDistance = reader.ReadSingle();
            this.fov = reader.ReadSingle();
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10150;
        }

        public override int descType
        {
            get
            {
                return 14;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
