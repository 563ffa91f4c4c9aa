/*
 * Holds the editable settings of one active skill and its list of effects, with defaults set by
 * the constructor. Most settings are AttributeValue wrappers assigned from plain numbers and
 * booleans. The type and area type are stored as int wrappers and exposed as enums through
 * properties. SameTo compares two skills field by field, then effect by effect after sorting both
 * effect lists; the binary writer relies on the same sort.
 */
using System.Collections.Generic;
using Unique;

namespace Unique.Skill
{
	//技能专属数据
	public class SkillData
	{
		/// <summary>
		/// The constructor sets neither ID nor Name nor any of the other string fields, so the
		/// strings stay null until assigned.
		/// </summary>
		public AttributeValueInt32 ID;
		public string Name;
		/// <summary>
		/// Stored as an int wrapper and read or written through the Type property, which converts
		/// to and from SkillType.
		/// </summary>
		private AttributeValueInt32 _Type;
		public AttributeValueFloat Cost;

		public string ActionName;
		public AttributeValueBool HideModel;
		public AttributeValueFloat HideModelStartTime;
		public AttributeValueFloat HideModelTotalTime;
		public AttributeValueBool HideWeapon;

		public AttributeValueInt32 TargetType;
		public AttributeValueFloat EffectiveTime;
		public AttributeValueFloat InterruptTime;
		public AttributeValueFloat CoolTime;
		public AttributeValueBool Loop;
		public AttributeValueBool NeedStopSFX;
		public AttributeValueBool UseAttackSpeed;

		public AttributeValueFloat    ChargeTime;
		public AttributeValueFloat    MinChargeTime;
		public AttributeValueBool     ChargeMove;
		public AttributeValueFloat    ChargeMoveSpeed;
		public AttributeValueBool     ChargeRotate;
		public AttributeValueFloat    ChargeRotateDelay;
		public AttributeValueBool     PreCharge;
		public AttributeValueBool     FullChargeAutoCast;
		public string                 ChargeActionName;
		public string                 ChargeGFXPath;
		public string                 ChargeSFXEvent;
		public AttributeValueBool     UseChargeRadius;
		public AttributeValueBool     UseChargeAutoMoveSpeed;

		/// <summary>
		/// Stored as an int wrapper and reached through the AreaType property, which converts to
		/// and from EffectAreaType.
		/// </summary>
		private AttributeValueInt32 _AreaType;
		public AttributeValueFloat AreaHeight;
		public AttributeValueFloat AreaRadius;
		public AttributeValueFloat AreaRange;
		public AttributeValueBool DetectCollisions;
		public AttributeValueBool AutoMove;
		public AttributeValueFloat AutoMoveSpeed;
		public AttributeValueFloat AutoMoveStartTime;
		public AttributeValueFloat AutoMoveTotalTime;
		public AttributeValueBool AutoRotate;
		public AttributeValueFloat SearchTargetRadius;
		public AttributeValueFloat SearchTargetRange;
		public AttributeValueBool ManuallyMove;
		public AttributeValueBool ManuallyMoveUseSelfSpeed;
		public AttributeValueFloat ManuallyMoveSpeed;
		public AttributeValueBool ManuallyRotate;
		public AttributeValueFloat ManuallyRotateDelay;

		/// <summary>
		/// The effects this skill applies. SortEffectData and SameTo reorder this list in place.
		/// </summary>
		public List<EffectData> EffectData;

		/// <summary>
		/// Sets the defaults for a new skill. TargetType and _AreaType are set from raw numbers, so
		/// their meaning is whatever enum member those numbers map to.
		/// </summary>
		public SkillData()
		{
			_Type = 0;
			Cost = 0.0f;
			HideModel = false;
			HideModelStartTime = 0.0f;
			HideModelTotalTime = 0.2f;
			HideWeapon = false;
			
			TargetType = 4;
			EffectiveTime = 0.25f;
			InterruptTime = 0.2f;
			CoolTime = 0.0f;
			Loop = false;
			NeedStopSFX = false;
			UseAttackSpeed = false;

			ChargeTime = 0.0f;
			MinChargeTime = 0.0f;
			ChargeMove = false;
			ChargeMoveSpeed = 0.0f;
			ChargeRotate = false;
			ChargeRotateDelay = 0.2f;
			PreCharge = true;
			FullChargeAutoCast = false;
			UseChargeRadius = false;
			UseChargeAutoMoveSpeed = false;

			_AreaType = 2;
			AreaHeight = 2.0f;
			AreaRadius = 1.0f;
			AreaRange = 1.0f;
			DetectCollisions = true;
			AutoMove = false;
			AutoMoveSpeed = 0.0f;
			AutoMoveStartTime = 0.0f;
			AutoMoveTotalTime = 0.2f;
			AutoRotate = true;
			SearchTargetRadius = 5.0f;
			SearchTargetRange = 0.5f;
			ManuallyMove = false;
			ManuallyMoveUseSelfSpeed = false;
			ManuallyMoveSpeed = 0.0f;
			ManuallyRotate = false;
			ManuallyRotateDelay = 0.2f;

			// The list starts empty rather than null, so SortEffectData, SameTo and the writer can
			// read Count without a null check.
			EffectData = new List<EffectData>();
		}

        public void SortEffectData()
        {
            // Inside this class the field named EffectData hides the type of the same name, so the
            // comparison method is reached through the type's full name.
            EffectData.Sort(Unique.Skill.EffectData.Compare);
        }

        /// <summary>
        /// Returns false at the first differing field, or when the effect counts differ. Effects
        /// are compared only after those checks pass. The argument must not be null. Because the
        /// method is virtual, a subclass can extend the comparison.
        /// </summary>
        public virtual bool SameTo(SkillData skilldata)
        {
            if (ID != skilldata.ID || Name != skilldata.Name || Type != skilldata.Type || Cost != skilldata.Cost || ActionName != skilldata.ActionName || HideModel != skilldata.HideModel || HideModelStartTime != skilldata.HideModelStartTime || HideModelTotalTime != skilldata.HideModelTotalTime || HideWeapon != skilldata.HideWeapon || TargetType != skilldata.TargetType || EffectiveTime != skilldata.EffectiveTime || InterruptTime != skilldata.InterruptTime || CoolTime != skilldata.CoolTime || Loop != skilldata.Loop || NeedStopSFX != skilldata.NeedStopSFX || UseAttackSpeed != skilldata.UseAttackSpeed || ChargeTime != skilldata.ChargeTime || MinChargeTime != skilldata.MinChargeTime || ChargeMove != skilldata.ChargeMove || ChargeMoveSpeed != skilldata.ChargeMoveSpeed || ChargeRotate != skilldata.ChargeRotate || ChargeRotateDelay != skilldata.ChargeRotateDelay || PreCharge != skilldata.PreCharge || FullChargeAutoCast != skilldata.FullChargeAutoCast || ChargeActionName != skilldata.ChargeActionName || ChargeGFXPath != skilldata.ChargeGFXPath || ChargeSFXEvent != skilldata.ChargeSFXEvent || UseChargeRadius != skilldata.UseChargeRadius || UseChargeAutoMoveSpeed != skilldata.UseChargeAutoMoveSpeed || AreaType != skilldata.AreaType || AreaHeight != skilldata.AreaHeight || AreaRadius != skilldata.AreaRadius || AreaRange != skilldata.AreaRange || DetectCollisions != skilldata.DetectCollisions || AutoMove != skilldata.AutoMove || AutoMoveSpeed != skilldata.AutoMoveSpeed || AutoMoveStartTime != skilldata.AutoMoveStartTime || AutoMoveTotalTime != skilldata.AutoMoveTotalTime || AutoRotate != skilldata.AutoRotate || SearchTargetRadius != skilldata.SearchTargetRadius || SearchTargetRange != skilldata.SearchTargetRange || ManuallyMove != skilldata.ManuallyMove || ManuallyMoveUseSelfSpeed != skilldata.ManuallyMoveUseSelfSpeed || ManuallyMoveSpeed != skilldata.ManuallyMoveSpeed || ManuallyRotate != skilldata.ManuallyRotate || ManuallyRotateDelay != skilldata.ManuallyRotateDelay || EffectData.Count != skilldata.EffectData.Count)
            {
                return false;
            }
            // Both lists are sorted before they are paired by index, so the result does not depend
            // on list order. For example, effects [A, B] and [B, A] end up in the same order and
            // compare equal if each pair matches. This reorders the argument's list as well as
            // this one.
            SortEffectData();
			skilldata.SortEffectData();
			int count = EffectData.Count;
			for (int i = 0; i < count; i++)
			{
				if (EffectData[i].SameTo(skilldata.EffectData[i]) == false)
				{
					return false;
				}
			}
			return true;
		}

		public SkillType Type
		{
			// Any int converts to SkillType, including numbers that are not defined members. The
			// setter stores the enum's int value.
			get { return (SkillType)(int)_Type; }
			set { _Type = (int)value; }
		}

		public EffectAreaType AreaType
		{
			get { return (EffectAreaType)(int)_AreaType; }
			set { _AreaType = (int)value; }
		}
	}
}
