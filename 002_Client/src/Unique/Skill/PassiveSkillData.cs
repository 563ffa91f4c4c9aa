/*
 * Configuration for one passive skill: trigger timing, chance, cooldown, target type, a condition
 * string and an effect list. The defaults describe a continuous, always-firing, Self-targeted
 * skill with no cooldown. TriggerTiming is stored as an Int32 attribute and exposed as the enum
 * through a wrapper.
 */
using System;
using System.Collections.Generic;

namespace Unique.Skill
{
	public class PassiveSkillData
	{
		public AttributeValueInt32		ID;
		public String					Name;
		private AttributeValueInt32	    _TriggerTiming;
		public AttributeValueFloat		Chance;
		public AttributeValueFloat		CoolTime;
		public AttributeValueBool		CrossFrameCD;
		public AttributeValueInt32		TargetType;
		public String					Condition;
		public List<EffectData>			EffectData;

        #region Public
        public PassiveSkillData()
		{
			_TriggerTiming = (Int32)PassiveSkillTriggerTiming.None;
			Chance = 1f;
			CoolTime = 0.0f;
			CrossFrameCD = false;
			TargetType = (Int32)EffectTargetType.Self;

			EffectData = new List<EffectData>();
		}

		public void SortEffectData()
		{
			EffectData.Sort(Unique.Skill.EffectData.Compare);
		}

		/// <summary>
		/// Scalars and list lengths are compared first. Then both effect lists are sorted in place
		/// and compared pairwise, so SameTo reorders the lists of both objects, and entries given
		/// in a different order are compared after the same sort.
		/// </summary>
		public virtual Boolean SameTo(PassiveSkillData passiveSkilldata)
		{
			if(	ID != passiveSkilldata.ID
				|| Name != passiveSkilldata.Name
				|| TriggerTiming != passiveSkilldata.TriggerTiming
				|| Chance != passiveSkilldata.Chance
				|| CoolTime != passiveSkilldata.CoolTime
				|| CrossFrameCD != passiveSkilldata.CrossFrameCD
				|| TargetType != passiveSkilldata.TargetType
				|| Condition != passiveSkilldata.Condition
				|| EffectData.Count != passiveSkilldata.EffectData.Count)
				return false;

			SortEffectData();
			passiveSkilldata.SortEffectData();

			for (Int32 i = EffectData.Count, k = 0; k < i; ++k)
			{
				if (!EffectData[k].SameTo(passiveSkilldata.EffectData[k]))
					return false;
			}
			return true;
		}


		#endregion

		#region Warrpers
		public PassiveSkillTriggerTiming TriggerTiming
		{
			get { return (PassiveSkillTriggerTiming)(Int32)_TriggerTiming; }
			set { _TriggerTiming = (Int32)value; }
		}
		
		#endregion
	}
}
