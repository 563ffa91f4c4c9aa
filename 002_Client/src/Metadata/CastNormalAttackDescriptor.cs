/*
 * Action descriptor that holds a section count, which Load reads as an int before the inherited
 * layer value; HasRef never reports a stage-unit reference.
 */
namespace Metadata
{
    public sealed class CastNormalAttackDescriptor : ActionDescriptor, ILoadable
    {
        public int sectionCount;

        public CastNormalAttackDescriptor()
        {
            // The -1 remains only on an object that is built and never loaded, because Load
            // overwrites it.
            this.sectionCount = -1;
        }

        public override int descType { get { return 95; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.sectionCount = reader.ReadInt32();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10079; }

    }

}
