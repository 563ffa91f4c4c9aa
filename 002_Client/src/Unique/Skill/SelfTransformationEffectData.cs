/*
 * Data for a self-transformation effect: a model path, integer ids for four attack, three skill
 * and three passive skill slots, plus flags named for other passive skills and the weapon.
 * PassiveSkill hands this type to the caster with a null receiver.
 */
using System;

namespace Unique.Skill
{
	public class SelfTransformationEffectData : EffectData
	{
		public String					ModelPath;
		public AttributeValueInt32		StopTransSkill;
		public AttributeValueInt32		Attack1;
		public AttributeValueInt32		Attack2;
		public AttributeValueInt32		Attack3;
		public AttributeValueInt32		Attack4;
		public AttributeValueInt32		Skill1;
		public AttributeValueInt32		Skill2;
		public AttributeValueInt32		Skill3;
		public AttributeValueInt32		PassiveSkill1;
		public AttributeValueInt32		PassiveSkill2;
		public AttributeValueInt32		PassiveSkill3;
		public AttributeValueBool		IgnoreOtherPassiveSkill;
		public AttributeValueBool		KeepWeapon;

		public SelfTransformationEffectData()
			: base(EffectType.SelfTransformation)
		{
			ModelPath = string.Empty;
		}

		/// <summary>
		/// The base fields must match first, then every field of this type; any difference returns
		/// false.
		/// </summary>
		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			SelfTransformationEffectData data = effectdata as SelfTransformationEffectData;

			if (	ModelPath	!= data.ModelPath
				||	StopTransSkill	!= data.StopTransSkill
				||	Attack1	!= data.Attack1
				||	Attack2	!= data.Attack2
				||	Attack3	!= data.Attack3
				||	Attack4	!= data.Attack4
				||	Skill1	!= data.Skill1
				||	Skill2	!= data.Skill2
				||	Skill3	!= data.Skill3
				||	PassiveSkill1	!= data.PassiveSkill1
				||	PassiveSkill2	!= data.PassiveSkill2
				||	PassiveSkill3	!= data.PassiveSkill3
				||	IgnoreOtherPassiveSkill	!= data.IgnoreOtherPassiveSkill
				||	KeepWeapon	!= data.KeepWeapon
			)
			return false;

			return true;
		}
	}
}
