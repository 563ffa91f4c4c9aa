namespace Client.GameFSM
{
    /// <summary>
    /// Keys of the values the game states keep in the user config.
    /// </summary>
    public static class UserConfigDefine
    {
        /// <summary>
        /// 1 once the title movie has played on this device.
        /// </summary>
        public const string TITLE_MOVIE_PLAYED = "TITLE_MOVIE_PLAYED";
    }
}
