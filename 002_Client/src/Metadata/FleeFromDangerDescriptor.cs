/*
 * Action descriptor with one float threshold. Load reads it as a single-precision value and then
 * the inherited layer int, and HasRef never reports a reference.
 */
namespace Metadata
{
    public sealed class FleeFromDangerDescriptor : ActionDescriptor, ILoadable
    {
        public float dangerThreshold;

        public FleeFromDangerDescriptor()
        {
            // The default of -0.01 holds only until Load replaces it.
            this.dangerThreshold = -0.01f;
        }

        public override int descType { get { return 90; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.dangerThreshold = reader.ReadSingle();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10255; }

    }

}
