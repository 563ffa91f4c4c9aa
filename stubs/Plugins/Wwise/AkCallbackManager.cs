// Stand-in for the Wwise Unity integration: the queue that hands the sound engine's callbacks to the game.
// With no sound device nothing is ever queued, so posting only checks that the manager is running.
public static class AkCallbackManager
{
    public delegate void MonitoringCallback(System.Enum in_errorLevel, string in_message);

    static bool _initialized;
    static MonitoringCallback _monitoring;

    public static AKRESULT Init()
    {
        _initialized = true;
        return AKRESULT.AK_Success;
    }

    public static void Term()
    {
        _initialized = false;
    }

    /// <summary>The level is the integration's ErrorLevel; a null callback stops monitoring.</summary>
    public static void SetMonitoringCallback(System.Enum in_level, MonitoringCallback in_callback)
    {
        _monitoring = in_callback;
    }

    public static void PostCallbacks()
    {
        if (!_initialized)
        {
            return;
        }
    }
}
