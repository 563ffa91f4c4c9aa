/*
 * Carries a single flag for whether hitting with other objects is enabled, read before the layer
 * value. Its descType is fixed at 4 and HasRef always returns false.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10151)]
    public sealed class ControlHitWithOthersDescriptor : ActionDescriptor, ILoadable
    {
        public bool hitWithOthers;

        public override void Load(IOctetsReader reader)
        {
            this.hitWithOthers = reader.ReadBoolean();
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10151;
        }

        public override int descType
        {
            get
            {
                return 4;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
