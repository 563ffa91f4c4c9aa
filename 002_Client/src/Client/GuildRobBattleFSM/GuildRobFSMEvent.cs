/*
 * Two event classes, each passing a GuildRobEventType to the base Event as an int, so both share
 * one id space.
 */
using Unique.FSM;

namespace Client.GuildRobBattleFSM
{
    public class GuildRobFSMEvent : Event
    {
        public GuildRobFSMEvent( GuildRobEventType type ) : base( ( int ) type )
        {
        }
    }

	public class GuildWarBattleEvent : Event
	{
		public GuildWarBattleEvent( GuildRobEventType type ) : base( ( int ) type )
		{
		}
	}
}
