/*
 * Action descriptor that carries nothing but the inherited layer, read as a single int by Load;
 * HasRef reports no reference to any stage unit.
 */
namespace Metadata
{
    public sealed class ClearEngineerMagicPointDescriptor : ActionDescriptor, ILoadable
    {
        public ClearEngineerMagicPointDescriptor()
        {
        }

        public override int descType { get { return 41; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10113; }

    }

}
