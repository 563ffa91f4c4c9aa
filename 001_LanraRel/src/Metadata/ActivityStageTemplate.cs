/*
 * Deserializes an activity stage entry as five consecutive Int32 values: unlock level, group id,
 * difficulty, stage id and finally the entry id.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityStageTemplate : Template
    {
        public int unlockLevel;
        public int groupId;
        public int difficulty;
        public int stageId;
        public override void Load(IOctetsReader reader)

        {
            // stageId is a separate field from the inherited id, which is the last value read.
            unlockLevel = reader.ReadInt32();
            groupId = reader.ReadInt32();
            difficulty = reader.ReadInt32();
            stageId = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10013;
        }
    }
}
