/*
 * Wraps an activity event type as an FSM event, using its integer value as the ID.
 */
namespace Client.ActivityBattleFSM
{
    public class ActivityFSMEvent : Unique.FSM.Event
    {
        public ActivityFSMEvent(ActivityEventType type)
            :base((int)type)
        {
        }
    }
}
