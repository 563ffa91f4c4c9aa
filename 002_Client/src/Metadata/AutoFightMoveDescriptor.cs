/*
 * Action descriptor with no settings of its own: Load reads only the inherited layer value, and
 * HasRef reports that no stage unit is referenced.
 */
namespace Metadata
{
    public sealed class AutoFightMoveDescriptor : ActionDescriptor, ILoadable
    {
        public AutoFightMoveDescriptor()
        {
        }

        public override int descType { get { return 103; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10063; }

    }

}
