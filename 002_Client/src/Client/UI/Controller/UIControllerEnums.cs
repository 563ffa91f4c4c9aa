/*
 * UI controller enums: skill buttons, debug info levels, loading background conditions and loading
 * purposes.
 */
namespace Client.UI.Controller
{
    public enum SkillButtonType
    {
        None,
        A,
        B,
        C,
        X,
        Y,
        Z,
        Max,
    }

    public enum DebugInfoType
    {
        None,
        Info,
        Error,
    }

    public enum LoadBGConditionType
    {
        None,

        Vip,

        /// <summary>
        /// Explicit 3 leaves 2 without a member; Guild through PetResonance follow as 4 to 10.
        /// </summary>
        MapWork = 3,

        Guild,

        Tower,

        Level,

        Equip,

        UserLogin,

        Inlay,

        PetResonance,
    }

    public enum LoadPurposeType
    {
        ToClientStage,// 战斗
        ToPVPArena,// PVP
        ToLadderArena,// 天梯
        ToGuildRob,// 公会抢粮战
        ToGuildWar, // 需求变更:这里没使用LoadBgType的GuildWar来区分
    }
}
