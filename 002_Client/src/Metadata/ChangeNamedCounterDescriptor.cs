/*
 * Describes a change to a named counter: two key flags, the key string, an operation code and an
 * operand, read in that fixed order before the layer value, with no stage references reported.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10088)]
    public sealed class ChangeNamedCounterDescriptor : ActionDescriptor, ILoadable
    {
        public bool customKey;
        public bool localKey;
        public string key;
        public int op;
        public int value;

        public override void Load(IOctetsReader reader)
        {
            // The order of these reads is the order in the stream, so swapping any two would shift
            // every later value, including layer.
            this.customKey = reader.ReadBoolean();
            this.localKey = reader.ReadBoolean();
            this.key = reader.ReadString();
            this.op = reader.ReadInt32();
            this.value = reader.ReadInt32();
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10088;
        }

        public override int descType
        {
            get
            {
                return 13;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
