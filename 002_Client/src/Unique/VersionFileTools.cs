/*
 * Keeps the mapping digest read from a version JSON document and can write it back as a one-field
 * JSON file. VersionFile parses a dictionary and keeps only the mappingDigest entry.
 * VersionFileTools caches one shared instance: Create replaces it when bytes arrive, and GetLocal
 * creates an empty one when nothing was loaded. It also builds the local path and a time-stamped
 * server URL for the same file name.
 */
using System;

namespace Unique {
using Client;
using System.Collections.Generic;
using System.IO;

	public class VersionFile {
		public VersionFile() {}
		public VersionFile(string jsonData) {
			var node = JsonTools.Deserialize(jsonData) as System.Collections.Generic.Dictionary<string, object>;
			// JSON that is not an object leaves the digest as an empty string.
			if (node != null) {
				_mappingDigest = node.GetStringEx(CsvNode.mappingDigest);
			}
		}

		public void WriteTo(string pathname) {
			var node = new Dictionary<string, object>();
			node.Add(CsvNode.mappingDigest, _mappingDigest);
			var jsonData = JsonTools.Serialize(node);
			// CreateText overwrites any existing file at the path.
			using (var stream = File.CreateText(pathname)) {
				stream.Write(jsonData);
			}
		}

		public string MappingDigest {
			get {
				return _mappingDigest;
			}
		}

		public static class CsvNode {
			public static readonly string mappingDigest = Unique.Localization.Instance.GetValue(27590);
		}

		private string _mappingDigest = string.Empty;
	}
	public class VersionFileTools {
		public static VersionFile GetLocal() {
			if (_versionFile == null) {
				_versionFile = new VersionFile();
				Console.WriteLine(Unique.Localization.Instance.GetValue(27620));
			}
			return _versionFile;
		}

		/// <summary>
		/// Null bytes keep the previously cached instance. A new empty one is made only when none
		/// exists yet.
		/// </summary>
		public static VersionFile Create(byte[] bytes) {
			if (bytes != null) {
				string jsonStr = bytes.ToUtf8Ex();
				_versionFile = new VersionFile(jsonStr);
			}
			if (_versionFile == null) {
				_versionFile = new VersionFile();
				Console.WriteLine(Unique.Localization.Instance.GetValue(27730));
			}
			return _versionFile;
		}

		public static string LocalFullPath {
			get {
				return DownloadUtility.GetFullPath(Unique.Localization.Instance.GetValue(22786));
			}
		}

		public static string ServerUrl {
			get {
				var totalSeconds = (double)(DateTime.Now.Subtract(DateTime.Parse(Unique.Localization.Instance.GetValue(24250))).TotalSeconds);
				// The seconds elapsed since a fixed parsed date, rounded up, go into the URL so
				// that each request gets a different address.
				int extraCharKey = (int)Math.Ceiling(totalSeconds);
				return string.Format(Unique.Localization.Instance.GetValue(24270), DownloadUtility.GetResourceUrl2(Unique.Localization.Instance.GetValue(22786)), extraCharKey);
			}
		}

		private static VersionFile _versionFile;
	}
}
