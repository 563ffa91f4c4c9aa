/*
 * Data for a set-pose effect holding one integer Value, default 0. SameTo requires both the base
 * fields and Value to match.
 */
using UnityEngine;

namespace Unique.Skill
{
	public class SetPoseEffectData : EffectData
	{
		public AttributeValueInt32	Value;

		public SetPoseEffectData()
			: base (EffectType.SetPose)
		{
			Value = 0;
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;
			
			SetPoseEffectData data = effectdata as SetPoseEffectData;

			if (Value != data.Value)
				return false;

			return true;
		}
	}
}
