/*
 * Holds the update switches, the server URL and the line layout of the version file. The static
 * constructor turns updating and file mapping on only for Android and iPhone players and points
 * ServerPath at that platform's folder, while every other platform keeps updating off and
 * ServerPath empty.
 */
using System;
using System.Linq;
using Unique;
using UnityEngine;

namespace Client
{
    public static class AutoUpdaterSettings
    {
        public static readonly bool AutoUpdate;
		public static readonly bool AutoAppUpdate;
		public static readonly bool AutoResourceUpdate;
		public static readonly bool UseFileMapping = false;
		public static string ServerPath = string.Empty;
		public static string ServerRoot = "http://updates.example/";
		public static readonly string MappingFilePrefix = "MappingFile_";
		public static readonly string VersionFileName = "Version.txt";
		/// <summary>
		/// Line positions in the version file, shared by the download callback and the readers in
		/// AutoUpdater.
		/// </summary>
		public static readonly int MappingIndexInVersionFile = 0;
		public static readonly int VersionIndexInVersionFile = 1;
		public static readonly int AppIndexInVersionFile = 2;
		public static readonly int MaxThreadCount = 3;

		static AutoUpdaterSettings()
		{
			if (Application.platform == RuntimePlatform.Android) {
				AutoUpdate = true;
				AutoAppUpdate = false;
				AutoResourceUpdate = true;
				UseFileMapping = true;
				ServerPath = ServerRoot + "version/android/";
			} else if(Application.platform == RuntimePlatform.IPhonePlayer) {
				AutoUpdate = true;
				AutoAppUpdate = false;
				AutoResourceUpdate = true;
				UseFileMapping = true;
				ServerPath = ServerRoot + "version/ios/";
			}
		}

		/// <summary>
		/// Replaces ServerRoot and ServerPath with the first server group's address, and any
		/// platform other than iPhone gets the Android folder.
		/// </summary>
		public static void SetServerPath()
		{
			string platform = string.Empty;
			platform = Application.platform == RuntimePlatform.IPhonePlayer ? "version/ios/" : "version/android/";
			ServerRoot = ServerFileTools.Instance.GetServer(ServerGroupType.First).server_http;
			ServerPath = ServerFileTools.Instance.GetServer(ServerGroupType.First).server_http + platform;
		}
    }
}
