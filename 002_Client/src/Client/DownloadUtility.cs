/*
 * Holds the download locations for resource fetching and the helpers built on them. It resolves
 * the local base path and the resource and product server URLs, formats resource and product URLs
 * from them, and checks downloaded files against a digest. Init must run first: it fills
 * LocalPath, then ServerUrl1 from the First server group, then ServerUrl2 and ProductUrl2 from the
 * Second group. ChangeServerUrl and ChangeProductServerUrl move a group to its next server and
 * derive the URLs again, so later URL builders see the new host. All state is static and shared by
 * every caller.
 */
using System;

namespace Client {
using Metadata;
using System.IO;
using Unique;
using UnityEngine;

	public static class DownloadUtility {
		public static readonly string MappingFilePrefix = Unique.Localization.Instance.GetValue(22766);
		public static readonly string MinimapFilePrefix = Unique.Localization.Instance.GetValue(27836);
		public static readonly string downloadedResourceFileRecord = Unique.Localization.Instance.GetValue(27856);

		public static readonly int MaxThreadCount = 3;

		/// <summary>
		/// StringCompress inserts _cat as its marker. _catNum caches the marker's length, which is
		/// the fewest characters StringCompress ever removes.
		/// </summary>
		private static readonly string _cat = Unique.Localization.Instance.GetValue(27924);
		private static readonly int _catNum = _cat.Length;

		public static string LocalPath {
			get;
			set;
		}

		private static string _ServerUrl1 = string.Empty;
		private static string _ServerUrl2 = string.Empty;
		private static string _PreductUrl2 = string.Empty;
		private static string _productRootUrl = string.Empty;
		/// <summary>
		/// The server URL getters go through _ConvertServer, which returns its argument unchanged,
		/// so each getter yields exactly the value last set.
		/// </summary>
		public static string ServerUrl1 {
			get {
				return _ConvertServer(_ServerUrl1);
			}
			set {
				_ServerUrl1 = value;
			}
		}

		public static string ServerUrl2 {
			get {
				return _ConvertServer(_ServerUrl2);
			}
			set {
				_ServerUrl2 = value;
			}
		}

		public static string ProductUrl2 {
			get {
				return _ConvertServer(_PreductUrl2);
			}
			set {
				_PreductUrl2 = value;
			}
		}

		/// <summary>
		/// Only _SetProductUrl sets this, to the raw product_http value with no version or channel
		/// path appended.
		/// </summary>
		public static string ProductRootUrl {
			get {
				return _productRootUrl;
			}
		}

		public static void Init() {

			_SetLocalPath();
			_SetServerUrl(Unique.ServerGroupType.First);
			_SetProductUrl(Unique.ServerGroupType.Second);
		}

		public static void ShowNetworkError() {
			var localFile = LocalFileTools.Instance.LocalFile;
			Client.UI.Controller.UIMessageController.Instance.ShowNetError(localFile.MessageBoxTitle, localFile.MessageNetwork, localFile.MessageBoxOk);
		}

		/// <summary>
		/// If the newly selected server is missing or has an empty server_http, _SetServerUrl logs
		/// and returns, so the previous URL stays in use.
		/// </summary>
		public static void ChangeServerUrl(Unique.ServerGroupType group) {
			ServerFileTools.Instance.GetNextServer(group);
			_SetServerUrl(group);
		}

		public static void ChangeProductServerUrl(Unique.ServerGroupType group) {
			ServerFileTools.Instance.GetNextServer(group);
			_SetProductUrl(group);
		}

		public static int GetCircle(Unique.ServerGroupType group) {
			return ServerFileTools.Instance.GetCircle(group);
		}

		public static string GetFullPath(string filename) {
			return os.path.join(LocalPath, filename);
		}

		public static string DownloadedResourceFileRecord {
			get {
				return os.path.join(LocalPath, downloadedResourceFileRecord);
			}
		}

		/// <summary>
		/// Joins ServerUrl1 with a path formatted from the configured resource version, the extra
		/// path segment and the file name.
		/// </summary>
		public static string GetResourceUrl1(string filename, ServerGroupType groupType = ServerGroupType.First) {
			string version = ConfigFileTools.Instance.ConfigFile.ResVersion;
			string extraPath = string.Empty;
			extraPath = Unique.Localization.Instance.GetValue(27934);
			return os.path.join(ServerUrl1, string.Format(Unique.Localization.Instance.GetValue(27952), version, extraPath, filename));
		}

		public static string GetResourceUrl2(string filename, ServerGroupType groupType = ServerGroupType.Second) {
			string version = ConfigFileTools.Instance.ConfigFile.ResVersion;
			string extraPath = string.Empty;
			extraPath = Unique.Localization.Instance.GetValue(27934);
			return os.path.join(ServerUrl2, string.Format(Unique.Localization.Instance.GetValue(27952), version, extraPath, filename));
		}

		public static string GetProductUrl2(string filename) {
			return os.path.join(ProductUrl2, filename);
		}

		/// <summary>
		/// Returns true only when the file exists and its digest string equals md5 under ordinal,
		/// case-sensitive comparison. The whole file is read into memory first.
		/// </summary>
		public static bool IsFileDigestRight(string filefullname, string md5) {
			if (File.Exists(filefullname)) {
				var resMd5 = Md5sum.Instance.GetAssetDigest(File.ReadAllBytes(filefullname));
				if (md5 == resMd5) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the last four characters, e.g. "abcd1234" gives "1234". A null name, an empty
		/// name or one shorter than four characters gives an empty string.
		/// </summary>
		public static string GetDigest(string name) {
			if (!string.IsNullOrEmpty(name) && name.Length >= 4) {
				return name.Substring(name.Length - 4, 4);
			}
			return string.Empty;
		}

		/// <summary>
		/// Shortens a string to roughly maxLength by cutting characters around its middle and
		/// putting the marker in their place. Null, empty and already-short strings come back
		/// unchanged.
		/// </summary>
		public static string StringCompress(string oldStr, int maxLength) {
			if (string.IsNullOrEmpty(oldStr)) {
				return oldStr;
			}
			var length = oldStr.Length;
			if (length > maxLength) {
				// Removes whichever is larger, the excess or the marker length. Example: length 20
				// and maxLength 10 give catLen 10 when the marker is no longer than 10. Start then
				// keeps 5 characters and end starts at index 16, keeping 4.
				var catLen = length - maxLength < _catNum ? _catNum : length - maxLength;
				string start = oldStr.Substring(0, (length - catLen) / 2);
				// End starts one past the midpoint of the removed span, so one more character
				// beyond catLen is dropped.
				string end = oldStr.Substring((length + catLen) / 2 + 1);
				var sb = new System.Text.StringBuilder(start, maxLength);
				sb.Append(_cat);
				sb.Append(end);
				return sb.ToString();
			}
			return oldStr;
		}

		private static void _SetLocalPath() {
			LocalPath = PathTools.DefaultBasePath;
		}

		/// <summary>
		/// A missing server or an empty server_http logs an error and leaves both server URLs
		/// untouched.
		/// </summary>
		private static void _SetServerUrl(Unique.ServerGroupType groupType) {
			ResServerEssential serverEssential = ServerFileTools.Instance.GetServer(groupType);

			if (serverEssential == null) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(27978));
				return;
			}
			var serverUrl = serverEssential.server_http;
			if (string.IsNullOrEmpty(serverUrl)) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(28054));
				return;
			}
			// Only the First and Second groups are stored. Any other group value changes nothing.
			if (groupType == Unique.ServerGroupType.First) {
				ServerUrl1 = serverUrl;
				Console.WriteLine(Unique.Localization.Instance.GetValue(28140) + ServerUrl1);
			} else if (groupType == Unique.ServerGroupType.Second) {
				ServerUrl2 = serverUrl;
				Console.WriteLine(Unique.Localization.Instance.GetValue(28206) + ServerUrl2);
			}
		}

		/// <summary>
		/// Sets ServerUrl2 and ProductUrl2 from the given group, whatever that group is. If the
		/// server or either URL is missing, the method logs and returns before anything is
		/// assigned.
		/// </summary>
		private static void _SetProductUrl(Unique.ServerGroupType groupType) {
			ResServerEssential serverEssential = ServerFileTools.Instance.GetServer(groupType);
			ServerFile file = ServerFileTools.Instance.GetServerFile();
			string version = ServerFileTools.Instance.GetServerFile().ProductVersion;
			if (serverEssential == null) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(27978));
				return;
			}
			var serverUrl = serverEssential.server_http;
			var productUrl = serverEssential.product_http;
			if (string.IsNullOrEmpty(serverUrl)) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(28272));
				return;
			}
			if (string.IsNullOrEmpty(productUrl)) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(28272));
				return;
			}
			string extraPath = string.Empty;
			extraPath = Unique.Localization.Instance.GetValue(27934);
			// For either of these two channels the product URL is just the extra path segment.
			// Every other channel gets the product version, the extra path and the channel name as
			// its path.
			if (file.Channel.Equals(Unique.Localization.Instance.GetValue(28388)) || file.Channel.Equals(Unique.Localization.Instance.GetValue(28402))) {
				ServerUrl2 = serverUrl;
				ProductUrl2 = os.path.join(productUrl, extraPath);
			} else {
				ServerUrl2 = serverUrl;
				ProductUrl2 = os.path.join(productUrl, string.Format(Unique.Localization.Instance.GetValue(27952), version, extraPath, file.Channel));
			}
			_productRootUrl = productUrl;
			Console.WriteLine(Unique.Localization.Instance.GetValue(28418) + ServerUrl2 + Unique.Localization.Instance.GetValue(28510) + _productRootUrl);
			Console.WriteLine(Unique.Localization.Instance.GetValue(28554) + ProductUrl2);
		}

		private static string _ConvertServer(string url) {
			return url;
		}

		public static string GetTimestamp() {
			// Counts the seconds elapsed since a date parsed from a localized value, rounded up,
			// so 12.3 seconds gives "13".
			var totalSeconds = DateTime.Now.Subtract(DateTime.Parse(Unique.Localization.Instance.GetValue(24250))).TotalSeconds;
			var timestamp = (int)Math.Ceiling(totalSeconds);
			return timestamp + string.Empty;
		}

		public static string GetTimestampSuffix() {
			var totalSeconds = DateTime.Now.Subtract(DateTime.Parse(Unique.Localization.Instance.GetValue(24250))).TotalSeconds;
			var suffix = Unique.Localization.Instance.GetValue(24650) + (int)Math.Ceiling(totalSeconds);
			return suffix;
		}

		public static int DefaultTimeout {
			get {
				return 5000;
			}
		}
	}
}
