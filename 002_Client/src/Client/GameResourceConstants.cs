namespace Client
{
    /// <summary>
    /// Names of the sound events the client posts itself (stage result music, the warning stinger).
    /// </summary>
    public static class GameResourceConstants
    {
        public const string AUDIO_EVENT_WIN = "Play_Win";
        public const string AUDIO_EVENT_LOSE = "Play_Lose";
        public const string AUDIO_STINGER_WARNING = "Stinger_Warning";
    }
}
