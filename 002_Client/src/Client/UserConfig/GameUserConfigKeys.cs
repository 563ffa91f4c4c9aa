namespace Client.UserConfig
{
    /// <summary>
    /// Per-role config keys; ANIMATION_SKIP_SWITCH is joined with an animation template id.
    /// </summary>
    public static class GameUserConfigKeys
    {
        public const string ANIMATION_SKIP_SWITCH = "ANIMATION_SKIP_SWITCH";
    }
}
