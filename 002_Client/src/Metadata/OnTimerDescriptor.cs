/*
 * Condition descriptor holding a base time and a randomTime as two floats. Load reads them before
 * the inherited id and flags, and HasRef always returns false because nothing here points at a
 * stage object.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class OnTimerDescriptor : ConditionDescriptor, ILoadable
    {
        public float time;

        public float randomTime;

        public OnTimerDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            time = reader.ReadSingle();
            randomTime = reader.ReadSingle();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10463;
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
