// Stand-in for the crash-reporting SDK's Unity agent: nothing is sent anywhere; logs at or above the
// configured level go to the Unity log as errors, the rest as plain logs.
// The levels are the project's LogSeverity (declared in LanraRel, which this assembly can't see), taken as System.Enum.
using UnityEngine;

public static class BuglyAgent
{
    static string _appId;
    static bool _exceptionHandlerEnabled;
    static int _autoReportLevel = int.MaxValue;

    public static void InitWithAppId(string appId)
    {
        _appId = appId;
    }

    public static void EnableExceptionHandler()
    {
        _exceptionHandlerEnabled = true;
    }

    public static void ConfigAutoReportLogLevel(System.Enum level)
    {
        _autoReportLevel = System.Convert.ToInt32(level);
    }

    public static void PrintLog(System.Enum level, string format, params object[] args)
    {
        string message = args == null || args.Length == 0 ? format : string.Format(format, args);
        if (System.Convert.ToInt32(level) >= _autoReportLevel)
        {
            Debug.LogError(message);
        }
        else
        {
            Debug.Log(message);
        }
    }
}
