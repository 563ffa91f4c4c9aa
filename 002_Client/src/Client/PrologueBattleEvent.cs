/*
 * Three prologue battle events whose constructors fix the type to succeedInReviving, failed2Revive
 * and refuse2Revive respectively, so a sender picks the outcome by class.
 */
namespace Client
{
    namespace InstanceBattleFSM 
    {
        public class PrologueBattleBattleReviveEvent : PrologueBattleFSMEvent
        {
            public PrologueBattleBattleReviveEvent()
                : base(PrologueBattleEventType.succeedInReviving)
            {
            }
        }

        public class PrologueBattleBattleReviveFaildEvent : PrologueBattleFSMEvent
        {
            public PrologueBattleBattleReviveFaildEvent()
                : base(PrologueBattleEventType.failed2Revive)
            {
            }
        }

        /// <summary>
        /// Carries refuse2Revive, so handlers see it as that type and not as a separate death type.
        /// </summary>
        public class PrologueBattleBattleDeadEvent : PrologueBattleFSMEvent
        {
            public PrologueBattleBattleDeadEvent()
                : base(PrologueBattleEventType.refuse2Revive)
            {
            }
        }
    }
}
