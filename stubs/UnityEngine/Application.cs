// Stand-in for Unity's engine: UnityEngine.Application; its paths are folders of this checkout and of the user.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static string s_root;

		public static event LogCallback logMessageReceived;

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			LogCallback handler = logMessageReceived;
			if (handler == null) return;
			try
			{
				handler(condition, stackTrace, type);
			}
			catch (Exception e)
			{
				Console.WriteLine("EXCEPTION in log handler: " + e);
			}
		}

		/// <summary>The checkout's root: the first folder up from here or from the program holding 002_Client.</summary>
		internal static string RepositoryRoot
		{
			get
			{
				if (s_root != null) return s_root;
				foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
					for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
						if (Directory.Exists(Path.Combine(d.FullName, "002_Client")))
							return s_root = d.FullName;
				return s_root = Directory.GetCurrentDirectory();
			}
		}

		/// <summary>002_Client/Data of the checkout.</summary>
		public static string dataPath { get { return Path.Combine(RepositoryRoot, "002_Client", "Data"); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
		/// <summary>The user's writable folder: $UNITY_PERSISTENT_DATA_PATH, else ~/.local/share/Client.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Client");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static string temporaryCachePath
		{
			get
			{
				string path = Path.Combine(Path.GetTempPath(), "Client");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		/// <summary>Asks the Player to stop after the current frame.</summary>
		public static void Quit() { PlayerLoop.QuitRequested = true; }
		public static void Quit(int exitCode) { Quit(); }

		/// <summary>No browser here: the address is written to the console.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}
}
