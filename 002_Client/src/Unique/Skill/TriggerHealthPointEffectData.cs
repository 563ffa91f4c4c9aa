/*
 * Data for a health point trigger with one Value, default 1. PassiveSkill applies it to the caster
 * only from Trigger and skips it in continuous processing.
 */
namespace Unique.Skill
{
	public class TriggerHealthPointEffectData : EffectData
	{
		public AttributeValueFloat	Value;

		public TriggerHealthPointEffectData()
			: base(EffectType.TriggerHealthPoint)
		{
			Value = 1f;
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			TriggerHealthPointEffectData data = effectdata as TriggerHealthPointEffectData;

			if (Value != data.Value)
				return false;

			return true;
		}
	}
}
