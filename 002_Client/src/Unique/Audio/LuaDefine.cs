namespace Unique.Audio
{
    /// <summary>
    /// Names of the Lua globals the audio code reads.
    /// </summary>
    internal static class LuaDefine
    {
        /// <summary>
        /// The Lua table whose GetEvent(key) gives an audio event name.
        /// </summary>
        public const string AUDIO_EVENT_CONFIG = "AudioEventConfig";
    }
}
