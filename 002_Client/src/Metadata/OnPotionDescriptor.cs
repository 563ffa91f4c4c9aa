/*
 * Condition descriptor that reads an Operation code and an int value from the metadata stream. Its
 * own fields come first, then the inherited id, expectResult and completeWhenError, and HasRef
 * never reports a reference.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class OnPotionDescriptor : ConditionDescriptor, ILoadable
    {
        public Operation op;

        public int value;

        public OnPotionDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            // Operation is stored as a 16-bit unsigned value, so the stream must hold two bytes
            // here.
            op = (Operation)reader.ReadUInt16();
            value = reader.ReadInt32();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10456;
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
