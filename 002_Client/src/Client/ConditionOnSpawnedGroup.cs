/*
 * Checks once, at build, that none of the descriptor's spawned groups has been removed in the
 * simulator, and returns that fixed answer on every evaluation.
 */
using Unique;
using Metadata;
using Client.Simulator;
using Client.BattleSync;
using Client.StageUnits;
using Unique.Stages;
using Unique.StageUnits;

namespace Client
{
    public class ConditionOnSpawnedGroup : Condition<OnSpawnedGroupDescriptor>
    {
        private bool _result;

        public ConditionOnSpawnedGroup ()
        {
        }

        protected override void _OnBuildCompleted ()
        {
            _result = true;
            for (int i = 0; i < _descriptor.spawnedGroups.Count; ++i)
            {
                // One removed group makes the result false; an empty list leaves it true.
                _result &= !SimulatorImpl.IsRemovedGroup (_descriptor.spawnedGroups [i]);
            }
        }

        protected override bool _CalculateImpl ()
        {
            return _result;
        }

        public override void OnPreRecycle()
        {
            _result = false;
        }
    }
}
