// Stand-in for Unity's engine: QualitySettings with the project's level names, Caching of downloaded bundles, UnityException.
using System;

namespace UnityEngine
{
	public static class QualitySettings
	{
		/// <summary>The project's quality levels, lowest first, as Client.GameQualityLevel names them.</summary>
		static readonly string[] s_names = { "Worst", "Low", "Normal" };

		public static string[] names { get { return (string[])s_names.Clone(); } }
		public static int vSyncCount { get; set; } = 1;
		/// <summary>The level in use, the highest at start.</summary>
		internal static int s_level = 2;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			if (index >= 0 && index < s_names.Length) s_level = index;
		}
		public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
	}

	public class UnityException : Exception
	{
		public UnityException() { }
		public UnityException(string message) : base(message) { }
	}
}
