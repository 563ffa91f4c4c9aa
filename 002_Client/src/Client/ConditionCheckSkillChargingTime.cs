/*
 * Succeeds while the target character is charging a given skill and its charging time is strictly
 * longer than the descriptor's durationTime. The skill is looked up from the target unit's
 * character on evaluation and cached until recycle. While the unit can't be found, the result is
 * false and the lookup is retried.
 */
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
    public class ConditionCheckSkillChargingTime : Unique.Condition<CheckSkillChargingTimeDescriptor>
    {
        delegate bool CheckFunction();

        private Unique.Skill.Skill _skill;

        public ConditionCheckSkillChargingTime()
            : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            if (_skill == null)
            {
                BattleStageUnit stageUnit = _state.Finder.GetActor(_descriptor.target) as Client.StageUnits.BattleStageUnit;
                if (stageUnit != null)
                {
                    Character.Character character = stageUnit.ClientCharacter;
                    // A null result here leaves _skill unset, so the lookup is repeated on the
                    // next evaluation.
                    _skill = character.GetSkill(descriptor.skillID);
                }
            }

            return _skill != null && _skill.IsCharging && _skill.ChargingTime > _descriptor.durationTime;
        }

        protected override void _OnBuildCompleted()
        {
        }

        public override void OnPreRecycle()
        {
            _skill = null;

            base.OnPreRecycle();
        }
    }
}
