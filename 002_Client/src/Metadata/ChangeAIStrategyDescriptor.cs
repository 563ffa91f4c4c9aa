/*
 * Reads an action descriptor whose only payload is a count-prefixed list of optional
 * AIChangeTarget entries, followed by the layer value. It has a fixed descType and reports no
 * stage references.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10084)]
    public sealed class ChangeAIStrategyDescriptor : ActionDescriptor, ILoadable
    {
        public AIChangeTarget[] targetIDs;

        public ChangeAIStrategyDescriptor()
        {
            this.targetIDs = new AIChangeTarget[1];
        }

        public override void Load(IOctetsReader reader)
        {
            this.targetIDs = new AIChangeTarget[reader.ReadInt32()];
            for (int i = 0; i < this.targetIDs.Length; i++)
            {
                // A presence flag comes before each slot, and when it is false nothing more is
                // read for that slot, which stays null. For example, a count of 3 with flags true,
                // false, true gives a null middle entry.
                if (reader.ReadBoolean())
                {
                    this.targetIDs[i] = (AIChangeTarget)MetaFactory.Create(10020);
                    this.targetIDs[i].Load(reader);
                }
            }
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10084;
        }

        public override int descType
        {
            get
            {
                return 1;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
