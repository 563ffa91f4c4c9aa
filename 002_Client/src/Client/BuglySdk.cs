/*
 * Initializes BuglyAgent with the iOS app ID string, turns on its exception handler, auto-reports
 * from error level upward, and writes one info log line.
 */
using UnityEngine;

namespace Client
{
    public static class BuglySdk
    {
        public const string BuglyAppIDForAndroid = "YOUR_ANDROID_APP_ID";
        public const string BuglyAppIDForiOS = "YOUR_IOS_APP_ID";

        public static void InitBuglySDK()
        {
            BuglyAgent.InitWithAppId("YOUR_IOS_APP_ID");
            BuglyAgent.EnableExceptionHandler();
            BuglyAgent.ConfigAutoReportLogLevel(LogSeverity.LogError);
            BuglyAgent.PrintLog(LogSeverity.LogInfo, "Buglg app启动开始初始化buglg....", new object[0]);
        }
    }
}
