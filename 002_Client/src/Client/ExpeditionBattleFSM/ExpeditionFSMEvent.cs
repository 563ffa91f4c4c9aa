/*
 * Expedition FSM event that passes its ExpeditionEventType to the base Event as an int.
 */
using Unique.FSM;

namespace Client.ExpeditionBattleFSM
{
    public class ExpeditionFSMEvent : Event
    {
        public ExpeditionFSMEvent( ExpeditionEventType type ) : base( ( int ) type )
        {
        }
    }
}
