/*
 * Action descriptor with one visibility flag, which Load reads as a boolean before the inherited
 * layer; HasRef never reports a stage-unit reference.
 */
namespace Metadata
{
    public sealed class InvisibleDescriptor : ActionDescriptor, ILoadable
    {
        public bool invisibleFromAI;

        public InvisibleDescriptor()
        {
            // The default of true applies only until Load reads the stored flag.
            this.invisibleFromAI = true;
        }

        public override int descType { get { return 100; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.invisibleFromAI = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10338; }

    }

}
