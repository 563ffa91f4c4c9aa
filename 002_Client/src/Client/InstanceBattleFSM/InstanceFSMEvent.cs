/*
 * Instance battle FSM events: the base class passes an InstanceEventType to Event as an int, and
 * each parameterless subclass fixes one type: succeedInReviving, failed2Revive or refuse2Revive.
 */
using Unique.FSM;

namespace Client.InstanceBattleFSM
{
    public class InstanceFSMEvent : Event
    {
        public InstanceFSMEvent(InstanceEventType type) : base((int)type)
        {}
    }
    public class InstanceBattleReviveEvent : InstanceFSMEvent
    {
        public InstanceBattleReviveEvent() : base(InstanceEventType.succeedInReviving)
        {}
    }
    public class InstanceBattleReviveFaildEvent : InstanceFSMEvent
    {
        public InstanceBattleReviveFaildEvent() : base(InstanceEventType.failed2Revive)
        {}
    }

    /// <summary>
    /// Despite its name, this event carries refuse2Revive.
    /// </summary>
    public class InstanceBattleDeadEvent : InstanceFSMEvent
    {
        public InstanceBattleDeadEvent() : base(InstanceEventType.refuse2Revive)
        {}
    }

}
