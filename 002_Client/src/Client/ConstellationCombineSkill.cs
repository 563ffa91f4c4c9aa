/*
 * Holds one combine skill row copied from a CombineSkill table entry. Its active and passive skill
 * ids are shifted by offsets the caller supplies, so the stored ids already include any
 * constellation bonus. Star sum, levels, display levels and cooldown are assigned as they are.
 */
using Metadata;
using Unique;

namespace Client
{
    /// <summary>
    /// 星座-技能-职业组加成
    /// </summary>
    [Lua.Wrappable]
	public class ConstellationCombineSkill
	{
		//只读模板属性
		public int star_sum;
		public int combine_skill_id;
		public AttributeValueInt32 combine_skill_level;
		public string combine_skill_display_level;
        public float combine_skill_cooltime;
		public int combine_passive_skill_id;
		public AttributeValueInt32 combine_passive_skill_level;
		public string combine_passive_skill_display_level;

        public ConstellationCombineSkill(CombineSkill combineSkill, int skillIdAdd = 0, int passiveSkillIdAdd = 0)
        {
            star_sum = combineSkill.star_sum;
            // The offset is added into the stored id rather than kept apart. A table id of 5000
            // with skillIdAdd 2 stores 5002, and the default of zero keeps the table id.
            combine_skill_id = combineSkill.combine_skill_id + skillIdAdd;
            combine_skill_level = combineSkill.combine_skill_level;
            combine_skill_display_level = combineSkill.combine_skill_display_level;
            combine_skill_cooltime = combineSkill.combine_skill_cooltime;
            combine_passive_skill_id = combineSkill.combine_passive_skill_id + passiveSkillIdAdd;
            combine_passive_skill_level = combineSkill.combine_passive_skill_level;
            combine_passive_skill_display_level = combineSkill.combine_passive_skill_display_level;
        }
	}
}
