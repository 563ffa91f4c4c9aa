/*
 * Updates the application package. _OnStart reads the expected app digest and the server version
 * and sets IsGameVersionIncreased. It then clears stale local app files and, only when the server
 * version is newer, downloads the package named by that digest. A coroutine waits for the package,
 * checks its digest and hands it to SystemApi.Install. The fields carry state across these steps:
 * _appFileDigest names, locates and verifies the file, _appFileClient is the pending request, and
 * _isDownloadedDone records that the package is on disk.
 */
using System;
using System.Collections;
using UnityEngine;
using Unique;

namespace Client {
    public class AutoAppUpdater : AutoUpdater {
        private string                              _appFileDigest;
        private string                              _oldAppFileName;
        /// <summary>
        /// Set by the download callback, by the poll seeing an error-free finish, or when the
        /// package file already exists.
        /// </summary>
        private bool                                _isDownloadedDone;
        private HttpClient                          _appFileClient;

        public AutoAppUpdater() {
        }

        public override void Dispose() {
            if (_appFileClient != null) {
                _appFileClient.Dispose();
                _appFileClient = null;
            }
        }

        /// <summary>
        /// Each failure records the step name in DebugInfo, sets UpdateError and returns before any
        /// file is touched. IsGameVersionIncreased must be set before the last two calls, since
        /// both branch on it.
        /// </summary>
        protected override void _OnStart(UpdateType updateType) {
            _appFileDigest = _GetAppDigest();
            if (string.IsNullOrEmpty(_appFileDigest)) {
                Console.Error.WriteLine("AppFile Digest is empty");
                DebugInfo = "GetAppDigest";
                DebugType = Client.UI.Controller.DebugInfoType.Error;
                Status = State.UpdateError;
                return;
            }
            int appFileVersion;
            var gotAppVersion = _GetServerGameVersion(out appFileVersion);
            if (gotAppVersion) {
                // Strictly greater: server 105 against current 104 gives true; 104 against 104
                // gives false, so nothing is removed and the update finishes without downloading.
                IsGameVersionIncreased = (appFileVersion > GameSettings.Instance.CurrentVersion);
            } else {
                Console.Error.WriteLine("Invalid GameVersion Number");
                DebugInfo = "GetAppVersion";
                DebugType = Client.UI.Controller.DebugInfoType.Error;
                Status = State.UpdateError;
                return;
            }
            _RemoveOutdatedAppFile();
            _TryDownloadAppFile();
        }

        /// <summary>
        /// Acts only on a version increase with a known old digest. The file at the new digest's
        /// path is checked against the old digest. If it exists and matches, the method returns
        /// without deleting anything. If the check fails, that file is deleted. In every case that
        /// gets past the early returns, the file named by the old digest is deleted afterwards.
        /// </summary>
        private void _RemoveOutdatedAppFile() {
            // app file
            var oldAppDigest = _GetOldAppDigest();
            if (string.IsNullOrEmpty(oldAppDigest) || !IsGameVersionIncreased) {
                Console.WriteLine("Not found old app digest");
                DebugInfo = "Remove";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                return;
            }
            var newAppFileName = _MakeFullPath(_appFileDigest);
            var oldDigest = _GetDigest(oldAppDigest);
            var result = _VerifyFileDigest(newAppFileName, oldDigest);
            if (System.IO.File.Exists(newAppFileName)) {
              if( result == true ) {
                Console.WriteLine("Not found old app digest");
                DebugInfo = "Remove";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                return;
              }
            }

            if (result == false) {
                System.IO.File.Delete(newAppFileName);
                Console.WriteLine("Removed old app, for new App {0}", newAppFileName);
                DebugInfo = "Removed old app, for new App";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
            }
            _oldAppFileName = _MakeFullPath(oldAppDigest);
            if (!string.IsNullOrEmpty(_oldAppFileName)) {
                System.IO.File.Delete(_oldAppFileName);
                Console.WriteLine("Removed {0}", _oldAppFileName);
                DebugInfo = "Removed app";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
            }
        }

        /// <summary>
        /// With no version increase the update finishes at once. A missing package starts a
        /// download whose target path travels in param1; a package already on disk counts as
        /// downloaded. _WaitDownload starts either way and also copes with no request having been
        /// made.
        /// </summary>
        private void _TryDownloadAppFile() {
            // app file
            if( !IsGameVersionIncreased ) {
                Console.WriteLine("Not _TryDownloadAppFile IsGameVersionIncreased = false");
                DebugInfo = "_TryDownloadAppFile Fail.";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                Status = State.UpdateDone;
                return;
            }
            var localAppFileName = _MakeFullPath(_appFileDigest);
            if (!System.IO.File.Exists(localAppFileName)) {
                var param = new HttpClientArgument {
                    url    = _MakeServerUrl(_appFileDigest),
                    param1 = localAppFileName,
                };
                Console.WriteLine(" start to download process");
                DebugInfo = " start to download process";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                _appFileClient = HttpClient.TryDownload(param, _OnAppFileDownload);
                DebugInfo = "_TryDownloadAppFile";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
            } else if( IsGameVersionIncreased ) {
                _isDownloadedDone = true;
            }
            CoroutineManager.StartCoroutine(_WaitDownload(localAppFileName));
        }

        /// <summary>
        /// An empty body returns without writing anything, and the poll in _WaitDownload can then
        /// still mark the download done. Otherwise the bytes go to the path in param1 and the
        /// client is disposed.
        /// </summary>
        private void _OnAppFileDownload(HttpClient client) {
            var bytes = client.bytes;
            if (bytes.Length == 0) {
                return;
            }
            using (client) {
                var localAppFileName = client.argument.param1 as string;
                FileTools.WriteAllBytesSafely(localAppFileName, bytes);
                Console.WriteLine("AppFile Did Download, Will Os.Launch ...");
                DebugInfo = "AppFile Did Download, Will Os.Launch ...";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                _isDownloadedDone = true;
            }
        }

        /// <summary>
        /// Yields one frame per check while a request is pending. With no request, _appFileClient
        /// is null and the loop ends at once, leaving the decision to _isDownloadedDone. If nothing
        /// marked the download done, Status is left unchanged.
        /// </summary>
        private IEnumerator _WaitDownload(string localAppFileName) {
            while (_appFileClient != null && !_appFileClient.isDone) {
                yield return null;
            }
            if (_appFileClient != null && _appFileClient.error == null) {
                _isDownloadedDone = true;
            }
            if (_isDownloadedDone) {
                DebugInfo = "_DownloadedDone.";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                _CheckInstallAppFile(localAppFileName);
            }
        }

        /// <summary>
        /// A corrupt or partial package fails its digest check and is deleted, so the next run
        /// downloads it again. The install result is only logged: Status becomes UpdateDone
        /// whatever Install returns.
        /// </summary>
        private void _CheckInstallAppFile(string appFileName) {
            if (!string.IsNullOrEmpty(appFileName)) {
                if (!_VerifyFileDigest(appFileName, _GetDigest(_appFileDigest))) {
                    Console.Error.WriteLine("App File digest mismatch: {0}", appFileName);
                    if (System.IO.File.Exists(appFileName)) {
                        System.IO.File.Delete(appFileName);
                    }
                    DebugInfo = "VerifyAppDigest";
                    DebugType = Client.UI.Controller.DebugInfoType.Error;
                    Status = State.UpdateError;
                    return;
                }
                Console.WriteLine("Will install: {0}", appFileName);
                string result;
                SystemApi api = new SystemApi();
                result = api.Install(appFileName);
                Console.WriteLine("Install: {0}", result);
                Status = State.UpdateDone;
            } else {
                Console.Error.WriteLine("App File Name is empty");
                Status = State.UpdateError;
            }
        }
    }
}
