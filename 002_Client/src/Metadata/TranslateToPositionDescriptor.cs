/*
 * Action descriptor holding a destination vector and a selfSpace flag, read in that order before
 * the inherited layer; HasRef never reports a reference.
 */
using UnityEngine;

namespace Metadata
{
    public sealed class TranslateToPositionDescriptor : ActionDescriptor, ILoadable
    {
        /// <summary>
        /// This is the zero vector on a fresh object until Load fills it.
        /// </summary>
        public Vector3 position;
        public bool selfSpace;

        public TranslateToPositionDescriptor()
        {
        }

        public override int descType { get { return 97; } }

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

        public override System.UInt16 GetMetadataType() { return 10741; }

    }

}
