/*
 * Game state machine events: Tick at -1, CompleteStageEndEffect at 63 with the switch events
 * following from 64, and battle events from 128.
 */
namespace Client.GameFSM
{
    public enum FSMEventType
    {
        Tick = -1,

        CompleteStageEndEffect = 63,

        SwitchToAccountLogin,
        SwitchToRoleSelect,
        SwitchToRoleCreate,

        SwitchToMainCity,
        SwitchToPrologue,

        SwitchToDownLoad,

        FinishedOutsideMainCity,

        SwitchToTitleMovieLoading,

        EnterBattle = 128,
        EnterBattlePhase,
        BattleEventToChild,

        EnterBattleFailed = 199,
    }
}
