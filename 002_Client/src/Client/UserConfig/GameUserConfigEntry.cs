namespace Client.UserConfig
{
    /// <summary>
    /// Per-role config key prefixes, joined with a template id. BattleFinishFlagEntry + a stage
    /// template id marks the stage's Once animation as played; StageData reads the same key.
    /// </summary>
    public static class GameUserConfigEntry
    {
        public const string BattleFinishFlagEntry = "LogoAnim_";
    }
}
