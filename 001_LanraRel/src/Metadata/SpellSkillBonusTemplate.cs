/*
 * Maps quality values to bonus multipliers through ConfigItem rows for each template id. Load
 * reads a count, then for each slot a presence flag and, when it is set, the quality int and bonus
 * float, then the id.
 */
using Unique.IO;

namespace Metadata
{
    //灵气技法随品质的影响
    public sealed class SpellSkillBonusTemplate : Template, ILoadable
    {

        public sealed class ConfigItem : IMetadata, ILoadable
        {


            public int quality;
            // 加成倍率
            public float bonus;


            public ConfigItem() { }

            public void Load(IOctetsReader reader)
            {
                quality = reader.ReadInt32();
                bonus = reader.ReadSingle();
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.SPELL_SKILL_BONUS_TEMPLATE_CONFIG_ITEM;
            }
        }

        public ConfigItem[] config_items;

        public SpellSkillBonusTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            // Slots whose flag is false stay null while the array keeps the full count, so a
            // lookup by quality must skip null rows.
            int size = reader.ReadInt32();
            config_items = new ConfigItem[size];
            for (int i = 0; i < size; ++i)
            {
                if (reader.ReadBoolean())
                {
                    config_items[i] = (ConfigItem)MetaFactory.Create(
                        METADATA_TYPES.SPELL_SKILL_BONUS_TEMPLATE_CONFIG_ITEM);
                    config_items[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.SPELL_SKILL_BONUS_TEMPLATE;
        }
    }
}
