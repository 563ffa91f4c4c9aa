/*
 * Action descriptor holding one template id, which Load reads as an int before the inherited
 * layer; HasRef always reports false.
 */
namespace Metadata
{
    public sealed class PetTransformDescriptor : ActionDescriptor, ILoadable
    {
        public int templateID;

        public PetTransformDescriptor()
        {
            // The -1 is kept only if the object is never loaded.
            this.templateID = -1;
        }

        public override int descType { get { return 101; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.templateID = reader.ReadInt32();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10531; }

    }

}
