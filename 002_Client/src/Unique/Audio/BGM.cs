namespace Unique.Audio
{
    /// <summary>
    /// Wwise event names of background music tracks.
    /// </summary>
    public static class BGM
    {
        public const string BGM_OPEN_MOVIE = "BGM_OPEN_MOVIE";
    }
}
