/*
 * Action descriptor with no data beyond the inherited layer, which Load reads as one int; HasRef
 * always returns false for any stage unit.
 */
namespace Metadata
{
    public sealed class CastSkillDescriptor : ActionDescriptor, ILoadable
    {
        public CastSkillDescriptor()
        {
        }

        public override int descType { get { return 67; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10081; }

    }

}
