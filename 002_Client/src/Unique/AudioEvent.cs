namespace Unique
{
    /// <summary>
    /// Names of the sound events every game object answers.
    /// </summary>
    public static class AudioEvent
    {
        public const string STOP_ALL_SOUND = "STOP_ALL_SOUND";
        public const string STOP_ALL_SFX = "STOP_ALL_SFX";
    }
}
