namespace Client
{
    /// <summary>
    /// Names shared by the game's parts: the hp number window's resource and the background music
    /// states the audio controller switches between.
    /// </summary>
    public static class GameConstants
    {
        public const string UIHpChangedNumberWindowResourceName = "UIHpChangedNumberWindow";

        /// <summary>Wwise state names of the background music; kBossOf is followed by the boss type.</summary>
        public static class BGMStateField
        {
            public const string kStageCommonState = "kStageCommonState";
            public const string kDungeonCommonState = "kDungeonCommonState";
            public const string kBossBattle = "kBossBattle";
            public const string kDungeonStateChangedState = "kDungeonStateChangedState";
            public const string kStageStateChangedState = "kStageStateChangedState";
            public const string kAffixAggressiveStateName = "kAffixAggressiveStateName";
            public const string kBossOf = "kBossOf";
        }
    }
}
