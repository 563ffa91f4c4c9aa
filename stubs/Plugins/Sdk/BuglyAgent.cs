// Stand-in for the crash-reporting SDK's Unity agent: nothing is sent anywhere; logs at or above the
// configured level go to the Unity log.
using UnityEngine;

public static class BuglyAgent
{
    static string _appId;
    static bool _exceptionHandlerEnabled;
    static LogSeverity _autoReportLevel = LogSeverity.LogError;

    public static void InitWithAppId(string appId)
    {
        _appId = appId;
    }

    public static void EnableExceptionHandler()
    {
        _exceptionHandlerEnabled = true;
    }

    public static void ConfigAutoReportLogLevel(LogSeverity level)
    {
        _autoReportLevel = level;
    }

    public static void PrintLog(LogSeverity level, string format, params object[] args)
    {
        string message = args == null || args.Length == 0 ? format : string.Format(format, args);
        if (level >= _autoReportLevel)
        {
            Debug.LogError(message);
        }
        else
        {
            Debug.Log(message);
        }
    }
}
