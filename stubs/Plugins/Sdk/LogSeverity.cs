// Stand-in for the crash-reporting SDK's Unity agent: the log levels, least severe first.
public enum LogSeverity
{
    LogInfo = 2,
    LogError = 5,
}
