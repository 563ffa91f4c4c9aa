/*
 * Top-level game states from Start through extracting, updating, loading, login and role steps to
 * InGame and Quit, plus the sub-states used inside InGame.
 */
namespace Client.GameFSM
{
    public enum FSMStateType
    {
        /// <summary>
        /// Start is zero, the default for an unset state.
        /// </summary>
        Start = 0,

        Extract,
        Begin,
        Download,
        UpdateApp,
        UpdateDll,
        UpdateResource,
        CheckIpEnvironment,

        Preloading,

        LoadingInitdata,

        Loading,

        TitleMovieLoading,

        AccountLoginLoading,

        TitleMovie,

        CheckCDKey,

        LoginMessageListening,

        AccountLogin,

        RoleCreateLoading,

        RoleCreate,

        RoleSelectLoading,

        RoleSelect,

        InGame,

        Quit,

        MonkeyTest,
    }

    /// <summary>
    /// InGame子状态
    /// </summary>
    public enum InGameSubStateType
    {
        /// <summary>
        /// NotInGame is zero, so an unset sub-state reads as not in game.
        /// </summary>
        NotInGame = 0,

        PrologueLoading = 1,

        LoadingMainCity = 2,

        MainCityDialog = 3,

        MainCity = 4,

        OutsideMainCity = 5,

        LoadingGuild = 6,

        Guild = 7,

        PrologueCity = 8,

        LoadingGuildWar = 9,

        GuildWar = 10,
    }
}
