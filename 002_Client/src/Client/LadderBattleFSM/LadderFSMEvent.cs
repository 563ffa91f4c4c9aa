/*
 * Ladder FSM event that passes its LadderEventType to the base Event as an int.
 */
using Unique.FSM;

namespace Client.LadderBattleFSM
{
    public class LadderFSMEvent : Event
    {
        public LadderFSMEvent( LadderEventType type ) : base( ( int ) type )
        {
        }
    }
}
