/*
 * Action factory for the game client that swaps in client subclasses. Group spawn descriptors
 * build SpawnStageUnitByServerGroup and single spawn descriptors build ClientSpawnStageUnit, both
 * configured through ApplyDescriptor.
 */
using Metadata;
using Unique;

namespace Client.StageUnits
{
    public class GameActionFactory : ClientActionFactory
    {
        public GameActionFactory()
        {
            // GameSpeceial
            _factory.ReplaceFactoryMethod<SpawnStageUnitByServerGroup, SpawnStageUnitByGroupDescriptor>( () => { return new SpawnStageUnitByServerGroup(); }, ProductBase<ActionDescriptor>.ApplyDescriptor);
            _factory.ReplaceFactoryMethod<ClientSpawnStageUnit, SpawnStageUnitDescriptor>(() => { return new ClientSpawnStageUnit(); }, ProductBase<ActionDescriptor>.ApplyDescriptor);
        }

    }
}
