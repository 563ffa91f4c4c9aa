/*
 * Adds a start index and an optional guid, null by default, to PlayQueuedActionParam.
 */
namespace Anim
{
    public class ReservedPlayQueuedActionParam: PlayQueuedActionParam
    {
        public int startIndex;
        public string guid = null;
    }
}
