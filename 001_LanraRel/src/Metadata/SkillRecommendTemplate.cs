/*
 * Recommended skill combinations for each template, grouped into level bands. The template holds
 * an array of SkillCombineItems bands, each with an inclusive min and max level and an array of
 * SkillCombineItem entries; each entry holds three major/rune pairs plus description text. Load
 * nests the same pattern twice: a count, then per slot a presence flag and a factory-created
 * record that loads itself. GetSkillCombineItems uses the career number as the template id and
 * returns the entries of the first band that covers the level.
 */
using System;
using Unique;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
    public sealed class SkillRecommendTemplate : Template, ILoadable
    {
        /// <summary>
        /// Load reads major1, rune1, major2, rune2, major3 and rune3, then the description text.
        /// </summary>
        public sealed class SkillCombineItem : IMetadata, ILoadable
        {
            public int major1 = 0;
            public int rune1 = 0;
            public int major2 = 0;
            public int rune2 = 0;
            public int major3 = 0;
            public int rune3 = 0;
            public LocaleText description;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public SkillCombineItem()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.major1 = reader.ReadInt32();
                this.rune1 = reader.ReadInt32();
                this.major2 = reader.ReadInt32();
                this.rune2 = reader.ReadInt32();
                this.major3 = reader.ReadInt32();
                this.rune3 = reader.ReadInt32();
                this.description.text = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10646;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// A band; Load reads min_level, max_level, then its count-prefixed entries, each entry
        /// behind a presence flag.
        /// </summary>
        public sealed class SkillCombineItems : IMetadata, ILoadable
        {
            public int min_level = 0;
            public int max_level = 0;
            public SkillCombineItem[] items = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public SkillCombineItems()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.min_level = reader.ReadInt32();
                this.max_level = reader.ReadInt32();
                this.items = new SkillCombineItem[reader.ReadInt32()];
                for (int i = 0; i < this.items.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        this.items[i] = (SkillCombineItem)MetaFactory.Create(10646);
                        this.items[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return 10647;
            }
//hook: UNREACHABLE METHODS
        }

        public SkillCombineItems[] items = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public SkillRecommendTemplate()
        {
        }

//hook: EXTEND CONSTRUCTOR

        public static SkillCombineItem[] GetSkillCombineItems(int career, int level)
        {
            // The career argument is used directly as the template id for the lookup.
            SkillRecommendTemplate tmpl = MetadataManager.Instance.GetTemplate<SkillRecommendTemplate>(career);
            if (tmpl != null)
            {
                SkillCombineItems[] all_items = tmpl.items;
                // Bands are checked in array order, and null bands are skipped; the first band
                // with min_level <= level <= max_level wins. For example, with bands 1-10 and
                // 10-20, level 10 returns the first band's items.
                for (int i = 0; i < all_items.Length; ++i)
                {
                    SkillCombineItems items = all_items[i];
                    if (items != null)
                    {
                        if (level >= items.min_level && level <= items.max_level)
                            return items.items;
                    }
                }
                // No band covered the level, so the miss is logged and null is returned.
                Console.Error.WriteLine("Invalid SkillRecommendTemplate, career = {0}, level = {1}.", career, level);
            }
            else
            {
                // No template exists for this career, so the miss is logged and null is returned.
                Console.Error.WriteLine("Invalid SkillRecommendTemplate career = {0}", career);
            }
            return null;
        }

//hook: EXTEND MEMBER FUNCTION

        public override void Load(IOctetsReader reader)
        {
            // The band array is replaced on every Load; absent slots stay null, and the lookup
            // skips them.
            this.items = new SkillCombineItems[reader.ReadInt32()];
            for (int i = 0; i < this.items.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.items[i] = (SkillCombineItems)MetaFactory.Create(10647);
                    this.items[i].Load(reader);
                }
            }
        // The template id is read after all bands.
        this.id = reader.ReadInt32();
//hook: EXTEND LOAD POST
    }

        public override ushort GetMetadataType()
        {
            return 10645;
        }
//hook: UNREACHABLE METHODS
    }
}
