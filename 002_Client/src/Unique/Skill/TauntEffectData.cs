/*
 * Taunt data adds no fields, so SameTo reduces to the base comparison.
 */
namespace Unique.Skill
{
	public class TauntEffectData : EffectData
	{
		public TauntEffectData()
			: base(EffectType.Taunt)
		{
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			return true;
		}
	}
}
