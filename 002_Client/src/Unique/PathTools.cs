using System.IO;
using UnityEngine;
using Unique.Web;

namespace Unique
{
	/// <summary>
	/// Where the client's files are: shipped resources, the writable base path, editor data.
	/// </summary>
	public static class PathTools
	{
		/// <summary>
		/// Where resources come from: the shipped StreamingAssets folder.
		/// </summary>
		public static string DefaultBaseUrl
		{
			get { return Application.streamingAssetsPath; }
		}

		/// <summary>
		/// The writable folder of fetched, downloaded and unpacked files (WebManager's base path).
		/// </summary>
		public static string DefaultBasePath
		{
			get { return WebManager.GetBasePath(); }
		}

		public static string EditorResourceRoot
		{
			get { return Application.dataPath; }
		}

		/// <summary>
		/// The installed package (a zip) the unpack step reads: on a device Application.dataPath is
		/// the apk itself; under the engine stand-in it is the data folder, which holds base.apk.
		/// </summary>
		public static string ApkPath
		{
			get { return Path.Combine(Application.dataPath, "base.apk"); }
		}

		public static string ProjectPath
		{
			get { return Path.GetDirectoryName(Application.dataPath); }
		}

		public static string DefaultLocalSkillDatabasePath
		{
			get { return "DataVersion/Skill/skillanim.bin"; }
		}

		public static string DefaultSkillDatabasePath
		{
			get { return "DataVersion/Skill/skill.bin"; }
		}

		/// <summary>
		/// Strips the digest from a stored name ("path@digest" gives "path"); false when there is none.
		/// </summary>
		public static bool ExtractLocalPath(string localPathWithDigest, out string localPath)
		{
			localPath = localPathWithDigest;
			if (string.IsNullOrEmpty(localPathWithDigest))
			{
				return false;
			}

			int index = localPathWithDigest.LastIndexOf(MappingInfo.DigestSeparator);
			if (index < 0)
			{
				return false;
			}

			localPath = localPathWithDigest.Substring(0, index);
			return true;
		}
	}
}
