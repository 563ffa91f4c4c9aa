/*
 * Data for a magic point trigger with one Value, default 1. PassiveSkill applies it to the caster
 * only from Trigger and skips it in continuous processing.
 */
namespace Unique.Skill
{
	public class TriggerMagicPointEffectData : EffectData
	{
		public AttributeValueFloat	Value;

		public TriggerMagicPointEffectData()
			: base(EffectType.TriggerMagicPoint)
		{
			Value = 1f;
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			TriggerMagicPointEffectData data = effectdata as TriggerMagicPointEffectData;

			if (Value != data.Value)
				return false;

			return true;
		}
	}
}
