/*
 * Reads a fashion item from the stream in three stages: its own fashion fields first, then the
 * fields it inherits from EquipItemTemplate, and last the base item fields and id. Load does not
 * call a base Load, so the order and type of every read here must match the writer exactly. One
 * missed or extra read shifts every field after it. The class is marked for export with both the
 * Client and Server flags.
 */
using System.IO;
using Lua;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    [Export(ExportFlags.Client | ExportFlags.Server)]
    public sealed class FashionItemTemplate : EquipItemTemplate, ILoadable 
    {
        public string[] fashion_icon_textures = new string[24];
        public int fashion_time_limit = 0;
        public int fashion_model_template = 0;
        public int fashion_src_item_id = 0; 
        public int fashion_essense_count = 0;
        public int hide_fashion_in_bag = 0;

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The icon texture array is resized to the count in the stream; its strings carry no
            // presence flag.
            fashion_icon_textures = new string[reader.ReadInt32()];
            for (int fashion_icon_texturesIndex=0 ; fashion_icon_texturesIndex<fashion_icon_textures.Length ; ++fashion_icon_texturesIndex)
            {
                fashion_icon_textures[fashion_icon_texturesIndex] = reader.ReadString();
            }
            fashion_time_limit = reader.ReadInt32();
            fashion_model_template = reader.ReadInt32();
            fashion_src_item_id= reader.ReadInt32();
            fashion_essense_count = reader.ReadInt32();
            hide_fashion_in_bag = reader.ReadInt32();
            equip_type = reader.ReadInt32();
            equip_location = reader.ReadInt32();
            // Stat entries sit behind presence flags and are created with type code 10221; absent
            // ones stay null.
            stats = new EquipItemTemplate.Stat[reader.ReadInt32()];
            for (int statsIndex=0 ; statsIndex<stats.Length ; ++statsIndex)
            {
                if(reader.ReadBoolean())
                {
                    stats[statsIndex] = MetaFactory.Create(10221) as EquipItemTemplate.Stat;
                    stats[statsIndex].Load(reader);
                }
            }
            // Passive skill ids are plain integers with no presence flag, so every slot gets a
            // value.
            passive_skills = new int[reader.ReadInt32()];
            for (int passive_skillsIndex=0 ; passive_skillsIndex<passive_skills.Length ; ++passive_skillsIndex)
            {
                passive_skills[passive_skillsIndex] = reader.ReadInt32();
            }
            random_property_id = reader.ReadInt32();
            item_set_id = reader.ReadInt32();
            max_durability= reader.ReadInt32();
            socket_max = reader.ReadInt32();
            refine_stat_type1 = reader.ReadInt32();
            // Each refine stat is a type read as an integer followed by its value read as a float,
            // repeated for three slots.
            refine_stat_value1= reader.ReadSingle();
            refine_stat_type2 = reader.ReadInt32();
            refine_stat_value2= reader.ReadSingle();
            refine_stat_type3 = reader.ReadInt32();
            refine_stat_value3= reader.ReadSingle();
            enchant_type = reader.ReadInt32();
            heirloom = reader.ReadBoolean();
            equip_grade = reader.ReadInt32();
            usable = reader.ReadBoolean();
            // name, description and source_description are filled through their text member rather
            // than replaced as a whole.
            name.text = reader.ReadString();
            description.text = reader.ReadString();
            item_type= reader.ReadInt32();
            icon_texture_path = reader.ReadString();
            model_path = reader.ReadString();
            loot_model_path= reader.ReadString();
            quality = reader.ReadInt32();
            buying_price = reader.ReadInt32();
            sellable = reader.ReadBoolean();
            selling_price= reader.ReadInt32();
            selling_price_type= reader.ReadInt32();
            career_mask= reader.ReadInt32();
            required_level = reader.ReadInt32();
            item_level = reader.ReadInt32();
            pile_limit = reader.ReadInt32();
            experience_multiplier = reader.ReadSingle();
            source_description.text = reader.ReadString();
            // The id comes last in this record, after all inherited fields.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10246; }
    }
}
