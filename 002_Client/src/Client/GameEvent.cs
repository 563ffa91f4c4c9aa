/*
 * Game-wide enums: retired act and level kinds, indicator styles, the event list, quality tiers
 * and level grades.
 */
namespace Client
{
    /// <summary>
    /// Marked obsolete, so uses are flagged as deprecated.
    /// </summary>
    [System.ObsoleteAttribute]
    public enum GameAct
    {
        Act1,
        Act2,
        Act3,
        Act4,
        /// <summary>
        /// Max is 4, one past Act4.
        /// </summary>
        Max
    }
    [System.ObsoleteAttribute]
    public enum LevelType
    {
        Main,
        Exploration
    }
    [Lua.WrappableAttribute]
    public enum IndicatorShowStyle
    {
        NONE,
        MONSTER,
        AFFIX_MONSTER,
        BOSS,
        CHEAST,
        WAY_POINT,
        PLAYER
    }
    public enum GameEvents
    {
        /// <summary>
        /// None is 0, so a default value names no event.
        /// </summary>
        None,
        FirstCompleteStage,
        MonsterSpawn,
        MonsterDead,
        BossDead,
        HpChanged,
        PlayerDying,
        PlayerRevive,
        CastSkill,
        PickupLoot,
        HostPlayerChangeLevel,
        HostPlayerChangeEquipment,
        UpgradeSkillCore,
        ClockGearGot,
        RareMonsterDead,
        DrinkPotion,
        PetSpawn,
        PetActive,
        PetSwitchResult,
        PetLiveOrDie,
        CastPetCombineSkill,
        MyFollowPetsAllDie,
        MyFollowPetsAllRevive,
        BattleResultCameraEffectFinished,
        StageCompletedChanged,
        OnRequestBalance,
        HostPlayerDying,
        HostPlayerRevive,
        HostPlayerReviveFaild,
        HostPlayerDead,
        HostPlayerShock,
        RareMonsterInfosChanged,
        NamedCounterChanged,
        StageRemainMonsterCountChanged,
        OnFishCompleteOnceEvent,
        OnInteract,
        OnPickObjectOnScreen,
        PlayerSpawned,
        AutoTestTargetStable,
        OnMonsterTypeChanged,
        GameMiscSettingChanged,
        GameStageStateChanged,
        CreatBattleStageUnit,
        EncounterPlayer,
        KillMonster,
        AfterMonsterDead,
        TeamPetBuffChange,
        TeammateBuffPetChanged,
        TeammatePetTeamChanged,
        TeamPetFireBuff,
        LevelPhaseChanged,
        HourChanged,
        /// <summary>
        /// Max closes the list; as the last member its value equals the number of members before
        /// it, so it can size per-event arrays.
        /// </summary>
        Max
    }
    public enum GameQualityLevel
    {
        /// <summary>
        /// Normal is 0 and the default; higher values mean lower quality, ending at Worst (2).
        /// </summary>
        Normal,
        Low,
        Worst
    }
    public enum LevelGradeType
    {
        /// <summary>
        /// None is -1, so Faild is 0 and Grade1 through Grade4 are 1 to 4.
        /// </summary>
        None = -1,
        Faild,
        Grade1,
        Grade2,
        Grade3,
        Grade4
    }
}
