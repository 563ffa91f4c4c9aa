namespace Client.Stages
{
    /// <summary>
    /// Stage kinds compared with ClientStageTemplate.type, which holds ClientStageType numbers;
    /// these kinds ClientStageType lacks, so they take the numbers after BattleType's.
    /// </summary>
    public enum StageType
    {
        MountCopyMap = BattleType.BOSS_ASSAULT + 1,
        GuildMap,
    }

    public enum StageTypeEnum
    {
        RandomStage = StageType.GuildMap + 1,
    }
}
