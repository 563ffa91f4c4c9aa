/*
 * Holds a list of ConfigItem rows per template id, each pairing an int gradation_stat with a float
 * bonus. Load reads a row count, then for each slot a presence flag and the row when present, and
 * the id last.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class PetCombineSkillBonusTemplate: Template, ILoadable
    {

        public sealed class ConfigItem : IMetadata, ILoadable
        {
            //对应的灵宠组装数值模板的ID
            public int gradation_stat;
            //属性变化率
            public float bonus;

            public ConfigItem() { }

            public void Load(IOctetsReader reader)
            {
                // Reads the int before the float; reversing them would misread both.
                gradation_stat = reader.ReadInt32();
                bonus = reader.ReadSingle();
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.PET_COMBINE_SKILL_BONUS_TEMPLATE_CONFIG_ITEM;
            }
        }

        //配置各个品质的参数
        public ConfigItem[] config_items;

        public PetCombineSkillBonusTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            // Absent rows stay null in config_items, and the array length always equals the count
            // read here.
            int config_items_size = reader.ReadInt32();
            config_items = new ConfigItem[config_items_size];
            for (int i = 0; i < config_items_size; ++i)
            {
                if (reader.ReadBoolean())
                {
                    config_items[i] = (ConfigItem)MetaFactory.Create(
                        METADATA_TYPES.PET_COMBINE_SKILL_BONUS_TEMPLATE_CONFIG_ITEM);
                    config_items[i].Load(reader);
                }
            }

            id = reader.ReadInt32();

        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.PET_COMBINE_SKILL_BONUS_TEMPLATE;
        }
    }
}
