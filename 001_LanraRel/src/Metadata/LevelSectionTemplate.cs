/*
 * Reads two localized texts and a counted list of plain strings, then an optional nested icon
 * object guarded by a presence flag, and finally the record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class LevelSectionTemplate : Template, ILoadable
    {
        public LocaleText section_id;

        public LocaleText section_name;

        public string[] section_back_icon;

        public LevelIcon bottomLevelIcon;

        public LevelSectionTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.section_id.text = reader.ReadString();
            this.section_name.text = reader.ReadString();
            // A bare count followed by strings, with no per-element flags. A count of 0 yields an
            // empty array.
            this.section_back_icon = new string[reader.ReadInt32()];
            for (int i = 0; i < this.section_back_icon.Length; i++)
            {
                this.section_back_icon[i] = reader.ReadString();
            }
            // A false flag leaves bottomLevelIcon unset, and no icon bytes are read. Callers must
            // handle the missing icon.
            if (reader.ReadBoolean())
            {
                // Created through MetaFactory.Create with its type code, then loaded from the same
                // reader before the id.
                this.bottomLevelIcon = (LevelIcon)MetaFactory.Create(10356);
                this.bottomLevelIcon.Load(reader);
            }
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10358;
        }
    }
}
