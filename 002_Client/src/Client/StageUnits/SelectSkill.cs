/*
 * An action that picks the skill to cast, stores its ID in the context and completes on start.
 * With normalAttack set, it takes the first configured attack section. Otherwise it filters the
 * descriptor's skills down to those the character can cast now and picks one through
 * RandomUtility, interrupting when none remain.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace Client.StageUnits
{
	public class SelectSkill : ActionBase<Metadata.SelectSkillDescriptor>
	{
		protected override void _OnStart()
		{
			int skillID = 0;
			if (_descriptor.normalAttack != 0)
			{
				int[] attackSections = (_owner as BattleStageUnit).ClientCharacter.GetCharacterData().AttackSections;
				int sectionIndex = -1;
				// Finds the first positive section ID. For example, sections [0, 1203, 1204] give
				// index 1, which logs a warning because the first entry is not positive, and skill
				// 1203 is used.
				if (!attackSections.IsNullOrEmptyEx() && (sectionIndex = ArrayEx.Find(attackSections, (int id) => id > 0)) >= 0)
				{
					if (sectionIndex != 0)
					{
						Console.Warning.WriteLine("第1段的技能没配");
					}
					skillID = attackSections[sectionIndex];
					_context.sectionCount = _descriptor.normalAttack;
				}
				else
				{
					// When no valid section exists the error is logged, but skillID stays 0 and
					// the action still stores it and completes.
					string arg = string.Empty;
					if (_owner is PlayerUnit)
					{
						arg = (_owner as PlayerUnit).player.Name;
					}
					Console.Error.WriteLine("找不到有效的普通攻击，当前角色:" + arg);
				}
			}
			else
			{
				// An empty skill list interrupts the action instead of completing it.
				if (_descriptor.skillIDs.Length <= 0)
				{
					Console.Error.WriteLine("SelectSkill：skillID表为空");
					_Interrupt();
					return;
				}
				Metadata.SelectSkillDescriptor.SkillData[] skillIDContainer = _descriptor.skillIDs;
				System.Collections.Generic.List<Metadata.SelectSkillDescriptor.SkillData> castableSkills = _RemoveInvalidSkill(skillIDContainer);
				int skillIndex = -1;
				if (castableSkills.Count > 0)
				{
					skillIndex = RandomUtility.Random(castableSkills, this);
				}
				if (skillIndex < 0)
				{
					_Interrupt();
					return;
				}
				// The index comes from the filtered list and is used on that same list, so the
				// chosen skill is always one that can be cast.
				skillID = castableSkills[skillIndex].skillID;
			}
			_context.selectedSkillID = skillID;
			base._OnStart();
			_Complete();
		}

		private System.Collections.Generic.List<Metadata.SelectSkillDescriptor.SkillData> _RemoveInvalidSkill(Metadata.SelectSkillDescriptor.SkillData[] skillIDContainer)
		{
			System.Collections.Generic.List<Metadata.SelectSkillDescriptor.SkillData> castableSkills = new System.Collections.Generic.List<Metadata.SelectSkillDescriptor.SkillData>();
			BattleStageUnit battleStageUnit = _owner as BattleStageUnit;
			if (battleStageUnit == null)
			{
				// Without a battle unit or a character, the empty list is returned, which makes
				// _OnStart interrupt.
				return castableSkills;
			}
			Client.Character.Character clientCharacter = battleStageUnit.ClientCharacter;
			if (clientCharacter == null)
			{
				return castableSkills;
			}
			foreach (Metadata.SelectSkillDescriptor.SkillData skillData in skillIDContainer)
			{
				if (AIHelper.CheckSkillCanCast(clientCharacter, skillData.skillID))
				{
					castableSkills.Add(skillData);
				}
			}
			return castableSkills;
		}

		protected override void _PrepareRecycle()
		{
		}
	}
}
