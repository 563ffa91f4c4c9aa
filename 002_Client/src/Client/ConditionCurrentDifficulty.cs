/*
 * Tests the bits of the current difficulty against levelDifficultyMask and compares the outcome
 * with expectResult. For example, difficulty 4 with mask 6 gives 4 & 6 = 4, which is non-zero, so
 * the condition holds when expectResult is true.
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
    public class ConditionCurrentDifficulty : Unique.Condition<CurrentDifficultyDescriptor>
    {
        public ConditionCurrentDifficulty()
            : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            var ret = (((int)(ClientStageManager.Instance.CurrentDifficulty)) & _descriptor.levelDifficultyMask) != 0;
            return ret == _descriptor.expectResult;
        }

        protected override void _OnBuildCompleted()
        {
        }

        public override void OnPreRecycle()
        {
            base.OnPreRecycle();
        }
    }
}
