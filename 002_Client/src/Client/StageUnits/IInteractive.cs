/*
 * Implemented by stage objects that react when an Interacter interacts.
 */
namespace Client.StageUnits
{
    public interface IInteractive
    {
        void OnInteract(Interacter interacter_);
    }
}
