/*
 * Gives the level of a weapon's power skill from its quality, equip grade and item level. Each
 * template is looked up with the quality as its id. It holds ConfigItem rows, each with an equip
 * grade and an inclusive item level range. GetWeaponPowerSkillLevel returns the level from the
 * first matching row, or 1 when no row matches.
 */
using System.IO;

using Unique;
using Unique.IO;
using Lua;

namespace Metadata
{
    public sealed class WeaponPowerSkillLevelTemplate : Template , ILoadable
    {
        public WeaponPowerSkillLevelTemplate()
        {

        }

        public ConfigItem[] config_items;
        


        public sealed class ConfigItem : IMetadata , ILoadable
        {
            public ConfigItem()
            {

            }

            public int equip_grade;
            public int item_level_min;
            public int item_level_max;
            /// <summary>
            /// Held as AttributeValueInt32 behind an exported int property that converts on get and
            /// set.
            /// </summary>
            private AttributeValueInt32 _weapon_power_skill_level;
            [Export(ExportFlags.PROPERTY)]
            public int weapon_power_skill_level
            {
                get { return _weapon_power_skill_level; }
                set { _weapon_power_skill_level = value; }
            }

            public void Load(IOctetsReader reader)
            {
                this.equip_grade = reader.ReadInt32();
                this.item_level_min = reader.ReadInt32();
                this.item_level_max = reader.ReadInt32();
                this.weapon_power_skill_level = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10783;
            }

        }


        /// <summary>
        /// Example: take rows {grade 2, levels 1–20, skill level 3} and {grade 2, levels 21–40,
        /// skill level 5}. Grade 2 at item level 21 gives 5, at 20 gives 3, and at 45 gives 1.
        /// Quality 0, a missing template or null rows all give 1. Overlapping ranges resolve to the
        /// earlier row.
        /// </summary>
        public static int GetWeaponPowerSkillLevel(int quality, int equipGrade, int itemLevel)
        {
            int result = 1;
            if (quality != 0)
            {
                WeaponPowerSkillLevelTemplate template = MetadataManager.Instance.GetTemplate<WeaponPowerSkillLevelTemplate>(quality);
                if (template != null)
                {
                    if (template.config_items != null)
                    {
                        for (int i = 0; i < template.config_items.Length; ++i)
                        {
                            WeaponPowerSkillLevelTemplate.ConfigItem item = template.config_items[i];
                            if (item != null && item.equip_grade == equipGrade)
                            {
                                // Both bounds are inclusive, so an item level equal to min or max
                                // matches.
                                if (item.item_level_min <= itemLevel && item.item_level_max >= itemLevel)
                                {
                                    return item.weapon_power_skill_level;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

			public override void Load(IOctetsReader reader) 
			{
							// Rows use per-slot presence flags, and the lookup above skips null
							// rows.
							this.config_items = new ConfigItem[reader.ReadInt32()];
					for (int i = 0; i < this.config_items.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							this.config_items[i] = (ConfigItem)MetaFactory.Create(10783);
							this.config_items[i].Load(reader);
						}
					}
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10782;
        }

    }

}
