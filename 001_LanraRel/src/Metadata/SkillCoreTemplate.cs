/*
 * A template describing a skill core: a localized name and descriptions, level thresholds for the
 * active, attachment and passive parts, texture paths, and three per-upgrade arrays. Load reads
 * the scalar fields in declaration order, then three count-prefixed arrays: 64-bit prices, then
 * required levels and required items as 32-bit ints. The template id is read last.
 */
using Unique;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
    [Lua.Export(Lua.ExportFlags.Full)]
    public sealed class SkillCoreTemplate : Template, ILoadable
    {
        public LocaleText name;
        /// <summary>
        /// The initializers are only defaults; Load overwrites every one of these fields, so a
        /// loaded template never keeps them.
        /// </summary>
        public int max_level = 10;
        public int active_level = 1;
        public LocaleText description;
        public string active_texture_path = null;
        public int attachment_level = 1;
        public LocaleText attachment_description;
        public string attachment_texture_path = null;
        public int passive_level = 1;
        public LocaleText passive_description;
        /// <summary>
        /// Each of the three upgrade arrays takes its length from its own count in the stream.
        /// </summary>
        public long[] upgrade_price = new long[0];
        public int[] upgrade_required_level = new int[0];
        public int[] upgrade_required_item = new int[0];

//hook: EXTEND MEMBER VARIABLE DEFINE

        public SkillCoreTemplate()
        {
        }

//hook: EXTEND CONSTRUCTOR

//hook: EXTEND MEMBER FUNCTION

        public override void Load(IOctetsReader reader)
        {
            // Only the text of each LocaleText is read; strings and ints are read in exactly the
            // order of the field list.
            this.name.text = reader.ReadString();
            this.max_level = reader.ReadInt32();
            this.active_level = reader.ReadInt32();
            this.description.text = reader.ReadString();
            this.active_texture_path = reader.ReadString();
            this.attachment_level = reader.ReadInt32();
            this.attachment_description.text = reader.ReadString();
            this.attachment_texture_path = reader.ReadString();
            this.passive_level = reader.ReadInt32();
            this.passive_description.text = reader.ReadString();
            // Prices are read as 64-bit values, unlike the 32-bit level and item arrays that
            // follow.
            this.upgrade_price = new long[reader.ReadInt32()];
            for (int i = 0; i < this.upgrade_price.Length; ++i)
            {
                this.upgrade_price[i] = reader.ReadInt64();
            }
            this.upgrade_required_level = new int[reader.ReadInt32()];
            for (int i = 0; i < this.upgrade_required_level.Length; ++i)
            {
                this.upgrade_required_level[i] = reader.ReadInt32();
            }
            this.upgrade_required_item = new int[reader.ReadInt32()];
            for (int i = 0; i < this.upgrade_required_item.Length; ++i)
            {
                this.upgrade_required_item[i] = reader.ReadInt32();
            }
        // The template id is the final value of the record.
        this.id = reader.ReadInt32();
//hook: EXTEND LOAD POST
    }

        public override ushort GetMetadataType()
        {
            return 10637;
        }
//hook: UNREACHABLE METHODS
    }
}
