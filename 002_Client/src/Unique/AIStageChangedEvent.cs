/*
 * AI event carrying a target state number.
 */
namespace Unique
{
    public class AIStageChangedEvent : AIEvent
    {
        public int targetState;
    }
}
