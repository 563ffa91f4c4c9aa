/*
 * Represents an action with no payload of its own: Load reads only the layer value, descType is
 * fixed at 23, and HasRef never finds a stage reference.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10198)]
    public sealed class EncounterDisappearDescriptor : ActionDescriptor, ILoadable
    {
        public EncounterDisappearDescriptor()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // The stream holds just this one integer for this descriptor.
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10198;
        }

        public override int descType
        {
            get
            {
                return 23;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
