/*
 * Action descriptor that pairs a context flag with optional selection data and an optional target
 * object, read in that order before the inherited layer. HasRef passes the target to _HasRef.
 */
namespace Metadata
{
    public sealed class SelectTargetDescriptor : ActionDescriptor, ILoadable
    {
        public bool useContext;
        public Metadata.SelectTargetData data;
        public Metadata.ObjectData target;

        public SelectTargetDescriptor()
        {
        }

        public override int descType { get { return 89; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return _HasRef(meta, stageTemplate, this.target);
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.useContext = reader.ReadBoolean();
            // Each optional object has a presence flag. When a flag is false, the field keeps its
            // earlier value, which is null on a fresh object.
            if (reader.ReadBoolean()) { this.data = (Metadata.SelectTargetData)MetaFactory.Create(10619); this.data.Load(reader); }
            if (reader.ReadBoolean()) { this.target = (Metadata.ObjectData)MetaFactory.Create(10436); this.target.Load(reader); }

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10620; }

    }

}
