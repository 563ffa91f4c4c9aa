/*
 * Holds seven float rates for one template id, read from the stream in declaration order with the
 * id after them.
 */
using Unique.IO;

namespace Metadata
{
    // 装备技法的数值加成配置
    // 即装备技法等级每提升1级，会有多少技法需要的属性加成
    public sealed class EquipSkillBonusTemplate : Template, ILoadable
    {

        //技法等级对应装备评分的浮动值
        public float equip_flv_rate;

        //技法等级对应宝石评分的浮动值
        public float gem_flv_rate;

        //技法等级对应武装技能等级的浮动值
        public float weapon_power_skill_level_rate;

        //技法等级对应灵宠等级的浮动值
        public float pet_level_rate;

        //技法等级对应套装评分的浮动值
        public float suit_flv_rate;

        //技法等级对应宝石回响技法等级的浮动值
        public float gemecho_skill_level_rate;

        /// <summary>
        /// Adding a rate means placing its read at the matching stream position, before the id.
        /// </summary>
        public float equipimprove_skill_rate;



        public EquipSkillBonusTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            // Order matters here: each read takes the next value in the stream, so swapping two
            // reads swaps their values.
            equip_flv_rate = reader.ReadSingle();
            gem_flv_rate = reader.ReadSingle();
            weapon_power_skill_level_rate = reader.ReadSingle();
            pet_level_rate = reader.ReadSingle();
            suit_flv_rate = reader.ReadSingle();
            gemecho_skill_level_rate = reader.ReadSingle();
            equipimprove_skill_rate = reader.ReadSingle();
            id = reader.ReadInt32();

        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.EQUIP_SKILL_BONUS_TEMPLATE;
        }
    }
}
