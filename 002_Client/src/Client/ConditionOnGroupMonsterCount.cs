/*
 * Counts the monsters of a stage group that are dead, or that are alive, and compares that count
 * with a threshold. At build, the group's unit metadata is loaded from the current stage template
 * into _targets. Each evaluation walks that list, counts only monster entries whose dead state
 * matches the chosen condition, and applies greater-or-equal or less-or-equal. Recycling clears
 * the list.
 */
using Client.StageUnits;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using System.Collections.Generic;
using Metadata;

namespace Client
{
    public class ConditionOnGroupMonsterCount : Condition<OnGroupMonsterCountDescriptor>
    {
        public enum Condition
        {
            dead = 0,
            alive = 1,
        }

        public enum OP
        {
            greater_equal = 0,
            less_equal = 1,
        }

        /// <summary>
        /// Filled through a ref argument at build and cleared on recycle.
        /// </summary>
        protected List<StageUnitMetadata> _targets;

        public ConditionOnGroupMonsterCount ()
        {
            _targets = new List<StageUnitMetadata> (4);
        }

        protected override bool _CalculateImpl ()
        {
            if (_targets == null)
                return _descriptor.completeWhenError;

            var elements = _targets.GetEnumerator ();
            // With condition dead, a monster counts when IsDeadMonster is true; with alive, it
            // counts when IsDeadMonster is false. Non-monster entries never count.
            int count = 0;
            while (elements.MoveNext ())
            {
                // 第二种情况也可以说是判断怪物组中是否没死亡的怪
                if (elements.Current.ToObjectType () == ObjectType.Monster && 
                    GameStageUnitManager.Instance.IsDeadMonster (elements.Current.id)
                        == (_descriptor.condition == (int)Condition.dead))
                {
                    count++;
                }
            }
            // An op outside the two defined values gives false. Example: 2 matching monsters with
            // count 3 give false for greater_equal and true for less_equal.
            switch (_descriptor.op)
            {
                case (int)OP.greater_equal:
                    {
                        return count >= _descriptor.count;
                    }
                case (int)OP.less_equal:
                    {
                        return count <= _descriptor.count;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        protected override void _OnBuildCompleted ()
        {
            StageManager.Instance.CurrentStage.template.GetStageUnitMetadataList (_descriptor.groupID, ref _targets);
        }

        public override void OnPreRecycle ()
        {
            _targets.Clear ();
            base.OnPreRecycle ();
        }
    }
}
