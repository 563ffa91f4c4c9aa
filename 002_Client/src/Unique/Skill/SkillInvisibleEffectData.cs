/*
 * Data for a skill-invisible effect with a single Duration. SameTo matches the base fields and
 * Duration. PassiveSkill dispatches this type to the caster with a null receiver.
 */
namespace Unique.Skill
{
	public class SkillInvisibleEffectData : EffectData
	{
		public AttributeValueFloat	Duration;	//消失持续时间，为0则一直持续

		public SkillInvisibleEffectData()
			: base(EffectType.SkillInvisible)
		{
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			SkillInvisibleEffectData data = effectdata as SkillInvisibleEffectData;

			if (Duration != data.Duration)
				return false;

			return true;
		}
	}
}
