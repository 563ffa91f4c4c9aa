/*
 * Action descriptor with nothing to configure: Load reads only the inherited layer int, and HasRef
 * reports no stage-unit reference.
 */
namespace Metadata
{
    public sealed class SuicideDescriptor : ActionDescriptor, ILoadable
    {
        public SuicideDescriptor()
        {
        }

        public override int descType { get { return 79; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10696; }

    }

}
