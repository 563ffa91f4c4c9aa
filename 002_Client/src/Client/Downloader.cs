/*
 * Checks whether the installed app is older than the version in the config file and, if so,
 * updates it, either by downloading and installing an APK inside the game or by opening the update
 * URL and quitting. DownloaderApp is a state machine driven by repeated Tick calls: Default starts
 * the check, DownloadingApp updates the progress UI, the download callback moves to DownloadedApp,
 * and the next Tick installs the file. Callers poll Done and Error to learn when the update has
 * finished or failed.
 */
using System;

namespace Client {
using Client.UI.Controller;
using UnityEngine;
using Unique;
using Unique.Web;

	/// <summary>
	/// Holds one target path, its mapping info and a decompressor that is created per instance, so
	/// each parameter set gets its own.
	/// </summary>
	public class DownloadParam {
		public string fullpath;
		public MappingInfo info;
		public SharpZipLib.Decompressor decompressor = new SharpZipLib.Decompressor();
	}

	/// <summary>
	/// Base for downloaders. Callers poll the Done and Error flags, and subclasses override Tick
	/// and the release hooks.
	/// </summary>
	public class Downloader : System.IDisposable {
		public string Message {
			get {
				return _message;
			}
			protected set {
				Console.WriteLine(_message);
				_message = value;
			}
		}

		public bool Done;
		public bool Error;

		public DownloadPhase Phases;

		/// <summary>
		/// Runs the managed release only once, and SuppressFinalize keeps the finalizer from
		/// running it again.
		/// </summary>
		public virtual void Dispose() {
			_Dispose(true);
			GC.SuppressFinalize(this);
		}

		public virtual void Tick(float deltaTime) {}

		~Downloader() {
			_Dispose(false);
		}

		private void _Dispose(bool disposing) {
			if (!_disposed) {
				_ReleaseManagedResources();
			}
			_ReleaseUnmanagedResources();
			_disposed = true;
		}

		protected virtual void _ReleaseManagedResources() {

		}

		protected virtual void _ReleaseUnmanagedResources() {

		}

		/// <summary>
		/// Hook that allows every entry by default.
		/// </summary>
		protected virtual bool _CanDownload(MappingInfo info) {
			return true;
		}

		private string _message = string.Empty;
		private bool _disposed;
		protected string _serverPath = string.Empty;
		private IUpdateApi _iUpdateApi;

		public IUpdateApi IUpdateApi {
			get {
				return _iUpdateApi;
			}
			set {
				_iUpdateApi = value;
			}
		}
		/// <summary>
		/// Static, so its value is shared by every downloader instance.
		/// </summary>
		public static bool downloadError;
	}

	public class DownloaderApp : DownloaderSettings {
		private enum Status {
			Default = 0,
			DownloadingApp = 1,
			DownloadedApp = 2,
			AppInStall = 3,
			AppInStalled = 4,
			Error = 5
		}

		private Status _appStatus = Status.Default;
		private Unique.HttpClient _appFileClient;
		/// <summary>
		/// Stays true unless the version check finds no update is needed.
		/// </summary>
		public bool NeedUpdateApp = true;

		protected override void _ReleaseManagedResources() {
			Done = false;
			if (_appFileClient != null) {
				_appFileClient.Dispose();
				_appFileClient = null;
			}
		}

		protected override void _ReleaseUnmanagedResources() {

		}

		/// <summary>
		/// Status.AppInStall has no case, so Tick does nothing while an install is in progress.
		/// </summary>
		public override void Tick(float deltaTime) {
			switch (_appStatus) {
					case Status.Default:
				StartDownloadAppFile();
				break;
					case Status.DownloadedApp:
				_InstallAppFile();
				break;
					case Status.DownloadingApp:
				_ApkDownloading();
				break;
					case Status.AppInStalled:
				Done = true;
				break;
					case Status.Error:
				Done = true;
				Error = true;
				break;
			}
		}

		/// <summary>
		/// Sets DownloadingApp before the check, so Tick does not start a second check. If no
		/// dialog is shown, _ApkDownloading does nothing because _appFileClient is still null.
		/// </summary>
		private void StartDownloadAppFile() {
			Console.WriteLine(Unique.Localization.Instance.GetValue(28648));
			_appStatus = Status.DownloadingApp;
			string tempVersion = Unique.ServerFileTools.Instance.GetServerFile().ProductVersion;
			var tempConfigFile = Unique.ConfigFileTools.Instance.ConfigFile;
			Console.WriteLine(string.Format(Unique.Localization.Instance.GetValue(28700), tempVersion, tempConfigFile.ProVersion));
			var builder = new System.Version(tempVersion);
			var exist = new System.Version(tempConfigFile.ProVersion);
			// For example, ProductVersion "1.2.0" against ProVersion "1.3.0" compares lower, so
			// the update dialog appears. A malformed string makes the System.Version constructor
			// throw.
			if (builder < exist) {
				var localFile = LocalFileTools.Instance.LocalFile;
				UIMessageController.Instance.ShowSingleOk(localFile.MessageBoxTitle, localFile.MessageBoxGameUpdate, localFile.MessageBoxOk, _OnOkBtnClick);
			} else {
				NeedUpdateApp = false;
				Done = true;
			}
		}

		private void _OnOkBtnClick(GameObject go) {
			__OnOkBtnClickAndroid();
		}

		private void __OnOkBtnClickAndroid() {
			Unique.ConfigFile configFile = Unique.ConfigFileTools.Instance.ConfigFile;
			// The in-game path returns early and keeps the app running. The browser path falls
			// through and quits the app.
			if (configFile.GmUpdateApkInner) {
				// Deletes any leftover file so the new download does not mix with an old copy. The
				// same path is rebuilt in _InstallAppFile.
				var fullpath = DownloadUtility.GetFullPath(_appName);
				if (System.IO.File.Exists(fullpath)) {
					System.IO.File.Delete(fullpath);
				}

				HttpClientArgument param = new HttpClientArgument { url = configFile.ProUpdatePath, param1 = fullpath };
				UIUnpackController.Instance.ShowWindow();
				LocalFile localFile = LocalFileTools.Instance.LocalFile;
				UIUnpackController.Instance.SetTextLabel(localFile.MessageApkDownloading);
				_appFileClient = Unique.HttpClient.TryDownload(param, _OnAppFileDownload);
				Console.WriteLine(Unique.Localization.Instance.GetValue(28794) + configFile.ProUpdatePath);
				// The game keeps running so Tick can finish the download and install it.
				return;
			} else {
				Application.OpenURL(configFile.ProUpdatePath);
				Console.WriteLine(Unique.Localization.Instance.GetValue(28862) + configFile.ProUpdatePath);
			}
			Console.WriteLine(Unique.Localization.Instance.GetValue(28926));
			Application.Quit();
		}

		private void __OnOkBtnClickIOS() {
			Unique.ConfigFile configFile = Unique.ConfigFileTools.Instance.ConfigFile;
			Console.WriteLine(Unique.Localization.Instance.GetValue(28982) + configFile.ProUpdatePath);
			Console.WriteLine(Unique.Localization.Instance.GetValue(29034));
			Application.Quit();
		}

		protected void _ApkDownloading() {
			var uUnpackController = UIUnpackController.Instance;
			if (uUnpackController != null && _appFileClient != null) {
				uUnpackController.SetSliderValue(_appFileClient.progress);
				// Scales progress by 100 and truncates it, so a progress of 0.537 shows as 53.
				uUnpackController.SetPNumLabel((((int)(_appFileClient.progress * 100f)).ToString() + Unique.Localization.Instance.GetValue(29082)));
			}
		}

		/// <summary>
		/// Runs when the HTTP request completes. An empty body or a set error moves to Error, and
		/// the client is not disposed on that path.
		/// </summary>
		private void _OnAppFileDownload(Unique.HttpClient client) {
			byte[] bytes = client.bytes;
			if (bytes.Length == 0 || client.error != null) {
				_appStatus = Status.Error;
				return;
			}
			// The client is disposed once the bytes are written. The next Tick then installs from
			// the same path.
			using (client) {
				var path = client.argument.param1 as string;
				Console.WriteLine(Unique.Localization.Instance.GetValue(29088) + path);
				FileTools.WriteAllBytesSafely(path, bytes);
				Console.WriteLine(Unique.Localization.Instance.GetValue(20698));
			}
			_appStatus = Status.DownloadedApp;
		}

		/// <summary>
		/// Marks AppInStall first so Tick does not start the install again. On success, the next
		/// Tick sets Done.
		/// </summary>
		private void _InstallAppFile() {
			_appStatus = Status.AppInStall;
			if (_appFileClient.error == null) {
				var path = DownloadUtility.GetFullPath(_appName);
				Console.WriteLine(Unique.Localization.Instance.GetValue(29112) + path);
				if (!string.IsNullOrEmpty(path)) {
					SystemApi mSystemApi = new SystemApi();
					var info = mSystemApi.Install(path);
					Console.WriteLine(Unique.Localization.Instance.GetValue(20832), info);
					_appStatus = Status.AppInStalled;
					UIUnpackController.Instance.HideWindow();
					return;
				}
			}
			// Reached when the download reported an error or the path is empty. The next Tick then
			// sets both Done and Error.
			_appStatus = Status.Error;
		}
	}
}
