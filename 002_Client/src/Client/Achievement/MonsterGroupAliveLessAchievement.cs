/*
 * Is met when fewer monsters of a stage group are still alive than the count in param2. The group
 * is given by param. SyncCurrent collects the group's living stage unit IDs into a set, and each
 * MonsterDead event removes the dead unit's ID from it.
 */
using System.Collections.Generic;
using Metadata;
using Unique.Achievement;
using Unique.Stages;

namespace Client.Achievement
{
    public class MonsterGroupAliveLessAchievement : ClientSubAchievement
    {
        protected HashSet<int> _targets;
        private readonly int _groupID;
        private readonly int _count;

        public MonsterGroupAliveLessAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            // The set holds the stage unit IDs still alive in the group, and its size is the live
            // count.
            _targets = new HashSet<int>();
            _groupID = descriptor.param;
            _count = descriptor.param2;
        }
        
        public override void SyncCurrent()
        {
            List<StageUnitMetadata> groupUnits = new List<StageUnitMetadata>();
            // Fills the set with every unit in the group that has not died yet, so units killed
            // before the achievement became active, or since the last sync, are left out.
            StageManager.Instance.CurrentStage.template.GetStageUnitMetadataList(_groupID,ref groupUnits);
            for (int index = 0; index < groupUnits.Count; ++index)
            {
                if (!GameStageUnitManager.Instance.IsDeadMonster(groupUnits[index].id))
                    _targets.Add(groupUnits[index].id);
            }
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        private void _OnMonsterDead(GameEventArgs e)
        {
            var info = e as Client.GameEvent.MonsterDeadEvent;
            // Removing an ID that is not in the set does nothing. Deaths outside the group, and a
            // repeated death event for the same unit, leave the count unchanged.
            _targets.Remove(info.MonsterID);
        }

        /// <summary>
        /// Example: with 5 alive and a count of 3, two kills leave 3, which is not fewer than 3. A
        /// third kill leaves 2 and completes the goal. An empty set meets any count above zero.
        /// </summary>
        public override bool IsCompleted => _targets.Count < _count;

        public override string ToString()
        {
            return
                $"type:{GetType().Name},completed:{IsCompleted},groupID:{_groupID},alive:{_targets.Count},target:{_count}";
        }
    }
}
