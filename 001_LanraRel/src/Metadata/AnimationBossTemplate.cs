/*
 * Deserializes two localized texts in the boss_name and boss_skill fields plus a gfx_type integer,
 * then the entry id, in that stream order.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class AnimationBossTemplate : Template
    {
        public LocaleText boss_name;
        public LocaleText boss_skill;
        public int gfx_type;

        public override void Load(IOctetsReader reader)
        {
            boss_name.text = reader.ReadString();
            boss_skill.text = reader.ReadString();
            gfx_type = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10025;
        }
    }
}
