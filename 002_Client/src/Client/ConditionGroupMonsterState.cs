/*
 * Checks the dead or alive state of the monsters in a stage group. At build completion the group's
 * unit metadata is loaded from the current stage template into _targets. Only entries of object
 * type 66 are checked. With all_any set, every such entry must match dead_alive; without it, any
 * one match is enough. With repeatSpawn, a monster counts as dead only if it is also absent, and
 * evaluation gives false until the first type 66 entry exists.
 */
using System.Collections.Generic;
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
    public class ConditionGroupMonsterState : Condition<GroupMonsterStateDescriptor>
    {
        /// <summary>
        /// Created once in the constructor, filled by reference at build time, and cleared on
        /// recycle.
        /// </summary>
        protected List<StageUnitMetadata> _targets;
        private bool _needCheckRepeatSpawn;

        public ConditionGroupMonsterState()
            : base()
        {
            _targets = new List<StageUnitMetadata>();
        }

        protected override bool _CalculateImpl()
        {
            if (_targets == null)
            {
                return _descriptor.completeWhenError;
            }

            // Only the first type 66 entry is tested, because the loop breaks there. Once that
            // entry exists, the flag stays off until the next build.
            if (_needCheckRepeatSpawn)
            {
                foreach (var obj in _targets)
                {
                    if (obj.ToObjectType() == 66)
                    {
                        bool exist = GameStageUnitManager.Instance.GetStageUnit(obj.ToObjectType(), obj.id) != null;
                        if (!exist)
                        {
                            return false;
                        }
                        else
                        {
                            _needCheckRepeatSpawn = false;
                            break;
                        }
                    }
                }
            }

            var state_mask = _descriptor.dead_alive;
            var repeat_mask = _descriptor.repeatSpawn;
            foreach (var obj in _targets)
            {
                if (obj.ToObjectType() == 66)
                {
                    bool exist = GameStageUnitManager.Instance.GetStageUnit(obj.ToObjectType(), obj.id) != null;
                    bool dead = GameStageUnitManager.Instance.IsDeadMonster(obj.id);
                    if (repeat_mask)
                    {
                        // For example, a monster recorded as dead that has respawned, and so
                        // exists again, counts as alive.
                        dead &= !exist;
                    }
                    bool match = dead == state_mask;
                    if (!match && _descriptor.all_any)
                    {
                        return false;
                    }
                    if (match && !_descriptor.all_any)
                    {
                        return true;
                    }
                }
            }

            // Reached when no early return happened. The result is true for "all", including a
            // group with no type 66 entries, and false for "any".
            return _descriptor.all_any;
        }

        protected override void _OnBuildCompleted()
        {
            Unique.Stages.StageManager.Instance.CurrentStage.template.GetStageUnitMetadataList(
                _descriptor.groupID, ref _targets);

            _needCheckRepeatSpawn = _descriptor.repeatSpawn;
        }

        public override void OnPreRecycle()
        {
            _needCheckRepeatSpawn = false;
            _targets.Clear();

            base.OnPreRecycle();
        }
    }
}
