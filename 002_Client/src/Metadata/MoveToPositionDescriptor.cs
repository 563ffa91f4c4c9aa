/*
 * Action descriptor holding a target position vector and a selfSpace flag, read in that order
 * before the inherited layer; HasRef always returns false.
 */
using UnityEngine;

namespace Metadata
{
    public sealed class MoveToPositionDescriptor : ActionDescriptor, ILoadable
    {
        /// <summary>
        /// This is the zero vector on a fresh object until Load sets it.
        /// </summary>
        public Vector3 position;
        public bool selfSpace;

        public MoveToPositionDescriptor()
        {
        }

        public override int descType { get { return 72; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.position = reader.ReadVector3();
            this.selfSpace = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10416; }

    }

}
