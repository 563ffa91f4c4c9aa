/// <summary>
/// Log levels, from Log as 0 to LogException as 6.
/// </summary>
public enum LogSeverity
{
	Log,
	LogDebug,
	LogInfo,
	LogWarning,
	LogAssert,
	LogError,
	LogException
}
