/*
 * Checks whether the skill currently selected in the behaviour context matches the descriptor's
 * cast type: 0 for skills that are not manually moved, 1 for skills that are. The owner is found
 * at build completion, and an error is logged if it is missing. A missing owner or a missing skill
 * gives the error result.
 */
using System;
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;

namespace Client
{
    public class ConditionCheckSkillType : Unique.Condition<CheckSkillTypeDescriptor>
    {
        private Client.StageUnits.BattleStageUnit _owner;

        public ConditionCheckSkillType()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_owner == null)
            {
                return _ResultWhenError();
            }
            // Reads the skill ID that other conditions, such as ConditionCyberOnSelectSkill, write
            // into the behaviour context.
            Unique.Skill.Skill skill = _owner.ClientCharacter.GetSkill(_state.BehaviourContext.selectedSkillID);
            if (skill == null)
            {
                return _ResultWhenError();
            }

            if (!skill.IsManuallyMove && _descriptor.castType == 0)
            {
                return true;
            }
            else if (skill.IsManuallyMove && _descriptor.castType == 1)
            {
                return true;
            }


            // Any castType other than 0 or 1 ends here, and so does a mismatch.
            return false;
        }

        protected override void _OnBuildCompleted()
        {
            _owner = _state.Finder.GetActor(_descriptor.target) as BattleStageUnit;
            if (_owner == null)
            {
                global::Console.Error.WriteLine("无法找到角色：target:{0} id：{1}", _descriptor.target.ToString(), _state.StageUnit.AITemplateID);
                return;
            }
        }
    }
}
