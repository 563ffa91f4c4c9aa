namespace Client.Stages
{
    /// <summary>
    /// Battle kinds compared with Game.CurrentBattleType, which holds ClientStageType numbers:
    /// the kinds ClientStageType names take its numbers, the others the numbers after its last.
    /// </summary>
    public static class BattleType
    {
        public const int Activity = (int)ClientStageType.Activity;
        public const int WorldBossStage = (int)ClientStageType.WORLD_BOSS_STAGE;
        public const int ChallengeStage = (int)ClientStageType.Groupbattle + 1;
        public const int BOSS_ASSAULT = (int)ClientStageType.Groupbattle + 2;
        public const int Tavern = (int)ClientStageType.Groupbattle + 3;
        /// <summary>
        /// Outside any battle, as the main city sets it.
        /// </summary>
        public const int NONE = (int)ClientStageType.Invalid;
    }
}
