/*
 * Holds one visibility flag for an action, read before the layer value. The descriptor reports
 * descType 0 and no stage references.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10154)]
    public sealed class ControlVisibleDescriptor : ActionDescriptor, ILoadable
    {
        public bool visible;

        public override void Load(IOctetsReader reader)
        {
            // This flag must be read before layer to match the order in the stream.
            this.visible = reader.ReadBoolean();
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10154;
        }

        public override int descType
        {
            get
            {
                return 0;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
