/*
 * Defines the events fed to the game state machine. Each subclass fixes an FSMEventType, stored as
 * the integer ID of the base Event, and some also carry a payload. The battle entry events pack
 * their numbers into an EnterBattleParameter, and BattleEventToChildEvent wraps another event as
 * its payload.
 */
using Unique.FSM;

namespace Client.GameFSM
{
    [Lua.Wrappable]
    public class FSMEvent : global::Unique.FSM.Event
    {
        /// <summary>
        /// The enum value is cast to int for the base Event ID, and FSMState casts it back to
        /// FSMEventType when logging.
        /// </summary>
        public FSMEvent(FSMEventType type)
            : base((int)type)
        {
        }
    }

    public class LuaFSMEvent : FSMEvent
    {
        public LuaFSMEvent(FSMEventType type)
            :base(type)
        {
        }

        /// <summary>
        /// Casts any integer to FSMEventType without checking that it is a defined member, so an
        /// unknown number becomes an event with that raw ID.
        /// </summary>
        public LuaFSMEvent(int type)
            : base((FSMEventType)type)
        {

        }
    }

    public class CompleteStageEndEffectEvent : FSMEvent
    {
        public CompleteStageEndEffectEvent()
            : base(FSMEventType.CompleteStageEndEffect)
        {
        }
    }

    /// <summary>
    /// Raises SwitchToRoleSelect; the next class likewise raises SwitchToRoleCreate.
    /// </summary>
    public class SwitchToPickSelectEvent : FSMEvent
    {
        public SwitchToPickSelectEvent()
            : base(FSMEventType.SwitchToRoleSelect)
        {
        }
    }

    public class SwitchToPickCreateEvent : FSMEvent
    {
        public SwitchToPickCreateEvent()
            : base(FSMEventType.SwitchToRoleCreate)
        {
        }
    }

    public class SwitchToTitleMovieLoadingEvent : FSMEvent
    {
        public SwitchToTitleMovieLoadingEvent()
            : base(FSMEventType.SwitchToTitleMovieLoading)
        {
        }
    }

    public class SwitchToAccountLoginEvent : FSMEvent
    {
        public SwitchToAccountLoginEvent()
            : base(FSMEventType.SwitchToAccountLogin)
        {
        }
    }

    public class SwitchToMainCityEvent : FSMEvent
    {
        public SwitchToMainCityEvent()
            : base(FSMEventType.SwitchToMainCity)
        {
        }
    }

    public class SwitchToPrologueEvent : FSMEvent
    {
        public SwitchToPrologueEvent()
            : base(FSMEventType.SwitchToPrologue)
        {
        }
    }

    public class SwitchToDownLoadEvent : FSMEvent
    {
        public SwitchToDownLoadEvent()
            : base(FSMEventType.SwitchToDownLoad)
        {
        }
    }

    public class FinishedOutsideMainCityEvent : FSMEvent
    {
        public FinishedOutsideMainCityEvent()
            : base(FSMEventType.FinishedOutsideMainCity)
        {
        }
    }

    [Lua.Wrappable]
    public class BattleEventToChildEvent : FSMEvent
    {
        /// <summary>
        /// The wrapped event, stored as given; it may be null.
        /// </summary>
        public global::Unique.FSM.Event battleEvent;

        public BattleEventToChildEvent(global::Unique.FSM.Event battleEvent_)
            : base(FSMEventType.BattleEventToChild)
        {
            battleEvent = battleEvent_;
        }
    }

    [Lua.Wrappable]
    public class EnterBattleParameter
    {
        public int stageID;
        public int levelDifficulty;
        public int battleLevel;
        /// <summary>
        /// Null when EnterBattleEvent is given no list.
        /// </summary>
        public System.Collections.Generic.List<int> affixes;
    }

    [Lua.Wrappable]
    public class EnterBattleEvent : FSMEvent
    {
        public EnterBattleParameter battleParameter;

        public EnterBattleEvent(int stageID_, int levelDifficulty_, int battleLevel_, System.Collections.Generic.List<int> affixes_)
            : base(FSMEventType.EnterBattle)
        {
            // Affixes are copied into a new list, so later changes to the caller's list do not
            // reach the event, and a null list stays null. Example: passing [3, 5] and then
            // clearing that list leaves the event with [3, 5].
            battleParameter = new EnterBattleParameter(){ stageID = stageID_, levelDifficulty = levelDifficulty_, battleLevel = battleLevel_,
            affixes = null != affixes_ ? new System.Collections.Generic.List<int>(affixes_) : null };
        }
    }

    public class EnterBattleFailedEvent : FSMEvent
    {
        public EnterBattleFailedEvent()
            : base(FSMEventType.EnterBattleFailed)
        {
        }
    }

    [Lua.Wrappable]
    public class EnterBattlePhaseEvent : FSMEvent
    {
        public EnterBattleParameter battleParameter;

        public EnterBattlePhaseEvent(int stageID_, int levelDifficulty_, int battleLevel_)
            : base(FSMEventType.EnterBattlePhase)
        {
            // Unlike EnterBattleEvent, this takes no affixes, so the parameter's affixes field
            // stays null.
            battleParameter = new EnterBattleParameter(){ stageID = stageID_, levelDifficulty = levelDifficulty_, battleLevel = battleLevel_ };
        }
    }
}
