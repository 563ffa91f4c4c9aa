/*
 * Reads an action descriptor from a binary stream: an integer state type, then a count-prefixed
 * list of optional AIChangeTarget entries, then the shared layer value. Load must read these
 * fields in exactly this order to stay aligned with the stream. HasRef reports no stage
 * references.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Custom(10083)]
    public sealed class ChangeAIStateDescriptor : ActionDescriptor, ILoadable
    {
        public int targetStateType;
        public AIChangeTarget[] targetStates;

        public ChangeAIStateDescriptor()
        {
            // Placeholder one-slot array that Load replaces with an array sized by the count in
            // the stream.
            this.targetStates = new AIChangeTarget[1];
        }
        
        public override void Load(IOctetsReader reader)
        {
            this.targetStateType = reader.ReadInt32();
            this.targetStates = new AIChangeTarget[reader.ReadInt32()];
            for (int i = 0; i < this.targetStates.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.targetStates[i] = (AIChangeTarget)MetaFactory.Create(10020);
                    this.targetStates[i].Load(reader);
                }
            }
            this.layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10083;
        }

        public override int descType
        {
            get
            {
                return 2;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
