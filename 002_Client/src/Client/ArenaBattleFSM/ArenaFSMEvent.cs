/*
 * Arena FSM event that passes its ArenaEventType to the base Event as an int.
 */
using Unique.FSM;

namespace Client.ArenaBattleFSM
{
	public class ArenaFSMEvent : Event
	{
		public ArenaFSMEvent( ArenaEventType type ) : base( (int)type )
		{
		}
	}
}
