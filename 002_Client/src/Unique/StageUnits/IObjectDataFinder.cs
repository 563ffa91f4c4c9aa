namespace Unique.StageUnits
{
    /// <summary>
    /// Finds the actor or event source an ObjectData names (the AI's view of the stage).
    /// </summary>
    public interface IObjectDataFinder : IActorFinder, IEventSourceFinder
    {
    }
}
