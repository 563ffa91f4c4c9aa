/*
 * Prologue battle FSM events: the base class passes a PrologueBattleEventType to Event as an int,
 * and two parameterless subclasses fix interruptBattle and completeBattle.
 */
using Unique.FSM;

namespace Client.InstanceBattleFSM
{
    public class PrologueBattleFSMEvent : Event
    {
        public PrologueBattleFSMEvent(PrologueBattleEventType type) : base((int)type)
        {}
    }
    public class InterruptPrologueBattleBattleEvent : PrologueBattleFSMEvent
    {
        public InterruptPrologueBattleBattleEvent() : base(PrologueBattleEventType.interruptBattle)
        {}
    }
    public class CompletePrologueBattleBattleEvent : PrologueBattleFSMEvent
    {
        public CompletePrologueBattleBattleEvent() : base(PrologueBattleEventType.completeBattle)
        {}
    }
}
