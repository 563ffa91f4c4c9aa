/*
 * Succeeds while the distance from the acting unit to the behaviour context's target object, as
 * measured by AIHelper.CalcDistanceWithRadius, is greater than a stop distance. The stop distance
 * is fixed at build time from stopCondition. The main target is looked up on evaluation and cached
 * until recycle.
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
using Unique.StageUnits;

namespace Client
{
    public class ConditionMainTargetDistanceExceed : Unique.Condition<MainTargetDistanceExceedDescriptor>
    {
        private Unique.StageUnits.StageUnit _mainTarget;
        private Client.StageUnits.BattleStageUnit _actor;
        private float _stopDistance;

        public ConditionMainTargetDistanceExceed()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_mainTarget == null)
            {
                _mainTarget = AIHelper.GetStageUnit(_state.Finder, _state.BehaviourContext.targetObject);
            }

            // The result is false while either unit is unresolved.
            return (_mainTarget != null && _actor != null) &&
                AIHelper.CalcDistanceWithRadius(_mainTarget, _actor) > _stopDistance;
        }

        protected override void _OnBuildCompleted()
        {
            _actor = _state.StageUnit as BattleStageUnit;

            switch (_descriptor.stopCondition)
            {
                case StopCondition.SpecialDistance:
                    _stopDistance = _descriptor.stopDistance;
                    break;
                // The skill's area radius is scaled by the descriptor's stopDistance. For example,
                // radius 4 and factor 0.8 give 3.2, and a result of 0 or less falls back to 0.5.
                // If the selected skill is not found, _stopDistance keeps its earlier value.
                case StopCondition.IntoSkillRange:
                    int skillId = _state.BehaviourContext.selectedSkillID;
                    Unique.Skill.Skill skill = _actor.ClientCharacter.GetSkill(skillId);
                    if (skill != null)
                    {
                        _stopDistance = skill.AreaRadius * _descriptor.stopDistance;
                        if (_stopDistance <= 0.0f)
                        {
                            _stopDistance = 0.5f;
                        }
                    }
                    break;
                case StopCondition.RelativePosition:
                    _stopDistance = _descriptor.stopDistance;
                    break;
                default:
                    _stopDistance = _descriptor.stopDistance;
                    break;
            }
        }

        public override void OnPreRecycle()
        {
            _actor = null;
            _mainTarget = null;

            base.OnPreRecycle();
        }
    }
}
