/*
 * True once the stage unit manager's dead-monster count for the descriptor's NPC template reaches
 * the descriptor's count. Nothing is cached, so every evaluation reads the current count.
 */
using Client.StageUnits;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using static Unique.MathUtility;
using Metadata;

namespace Client
{
    public class ConditionOnDeadMonsterCount : Condition<OnDeadMonsterCountDescriptor>
    {
        public ConditionOnDeadMonsterCount ()
        {
        }

        protected override void _OnBuildCompleted ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            int count = GameStageUnitManager.Instance.GetDeadMonsterCount (_descriptor.npcTemplate);
            return count >= _descriptor.count;
        }

        public override void OnPreRecycle ()
        {
            base.OnPreRecycle ();
        }
    }
}
