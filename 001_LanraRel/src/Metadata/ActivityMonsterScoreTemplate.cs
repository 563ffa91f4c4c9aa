/*
 * Deserializes a pairing of an NPC template id with a score, followed by the entry id, and reports
 * metadata type code 10008.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityMonsterScoreTemplate : Template
    {
        public int npcTemplateid;
        public int score;

        public override void Load(IOctetsReader reader)
        {
            npcTemplateid = reader.ReadInt32();
            score = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10008;
        }
    }
}
