namespace Unique.StageUnits
{
    /// <summary>
    /// Finds the actor an ObjectData names (the AI's view of the stage).
    /// </summary>
    public interface IObjectDataFinder : IActorFinder
    {
    }
}
