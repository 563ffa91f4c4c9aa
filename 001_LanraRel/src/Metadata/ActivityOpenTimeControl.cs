/*
 * Deserializes a link between a stage id and a time controller id and reads the id last, so each
 * record is three consecutive Int32 values.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityOpenTimeControl : Template
    {
        public int stage_id;
        public int time_controller_id;

        public override void Load(IOctetsReader reader)
        {
            stage_id = reader.ReadInt32();
            time_controller_id = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10010;
        }
    }
}
