namespace Unique.AssetBundleLoader
{
	public static class LogUtility
	{
		/// <summary>
		/// Logs a warning tagged with the caller's type.
		/// </summary>
		public static void LogWarning(object caller, string message)
		{
			Console.Warning.WriteLine( "[{0}] {1}", null != caller ? caller.GetType().Name : "null", message );
		}
	}
}
