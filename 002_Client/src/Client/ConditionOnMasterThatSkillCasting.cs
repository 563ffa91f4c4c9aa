/*
 * True while the owning unit, taken as a SkillSubsidiaryMonster, reports ThatSkillCasting. The
 * unit is captured at build. If the owner is of another type, evaluation returns the descriptor's
 * completeWhenError value.
 */
using Unique;
using Metadata;
using Client.StageUnits;
using Client.Character;

namespace Client
{
    // 主角近角色ai专用条件
    public class ConditionOnMasterThatSkillCasting : Condition<OnMasterThatSkillCastingDescriptor>
    {
        private SkillSubsidiaryMonster _servitor;

        public ConditionOnMasterThatSkillCasting ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_servitor == null)
            {
                return _descriptor.completeWhenError;
            }

            return _servitor.ThatSkillCasting ();
        }

        protected override void _OnBuildCompleted ()
        {
            _servitor = _state.StageUnit as SkillSubsidiaryMonster;

            base._OnBuildCompleted ();
        }

        public override void OnPreRecycle ()
        {
            _servitor = null;
            base.OnPreRecycle ();
        }
    }
}
