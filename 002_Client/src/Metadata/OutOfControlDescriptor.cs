/*
 * Action descriptor with two booleans, outOfControl and stopMoveOnOutOfControl, which Load reads
 * in that order before the inherited layer int; HasRef never reports a reference.
 */
namespace Metadata
{
    public sealed class OutOfControlDescriptor : ActionDescriptor, ILoadable
    {
        public bool outOfControl;
        public bool stopMoveOnOutOfControl;

        public OutOfControlDescriptor()
        {
            // Both flags default to true on a fresh object, and Load then replaces them with the
            // stored values.
            this.outOfControl = true;
            this.stopMoveOnOutOfControl = true;
        }

        public override int descType { get { return 87; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.outOfControl = reader.ReadBoolean();
            this.stopMoveOnOutOfControl = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10473; }

    }

}
