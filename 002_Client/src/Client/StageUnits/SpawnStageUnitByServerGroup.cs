/*
 * Group spawn action created by GameActionFactory. It leaves group choice to the base class
 * unchanged and gives each spawned unit the shared camp marker when the descriptor enables it.
 */
using Metadata;
using Unique;

namespace Client.StageUnits
{
    public class SpawnStageUnitByServerGroup : SpawnStageUnitByGroup
    {
        public SpawnStageUnitByServerGroup()
        {
        }

        protected override int _RandomGroupIndex(SpawnStageUnitByGroupDescriptor.GroupConfig[] list)
        {
            return base._RandomGroupIndex(list);
        }

        override protected void _OnSpawnStageUnit(Unique.StageUnits.StageUnit stageUnit)
        {
            if (_descriptor.showCampIndicator)
            {
                ClientSpawnStageUnit.ShowCampIndicator(stageUnit);
            }
        }
    }
}
