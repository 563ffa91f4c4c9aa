/*
 * Deserializes a stage id, a total_times count and a localized description text, then the entry
 * id; the values are read in that fixed order.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityOpenDateTemplate : Template
    {
        public int stage_id;
        public int total_times;
        public LocaleText open_data_desc;

        public override void Load(IOctetsReader reader)
        {
            stage_id = reader.ReadInt32();
            total_times = reader.ReadInt32();
            open_data_desc.text = reader.ReadString();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10009;
        }
    }
}
