/*
 * Downloads the server's version file, compares its game version with the local one, and stores
 * the file under the default base path so later calls can read digests and versions back from
 * disk. TryDownloadVersionFile starts the download and passes the update type to
 * _OnVersionFileDownload. That callback sets IsGameVersionIncreased, records the previous app
 * digest before it overwrites the stored version file, and sets Status. StartUpdate sets Status to
 * Updating and leaves the actual work to the overridable _OnStart. The protected helpers build
 * server URLs and local paths, read lines of the stored version file by the indexes in
 * AutoUpdaterSettings, and compare file digests.
 */
using System;
using System.IO;
using Unique;
using Client.UI.Controller;
namespace Client
{
    public class AutoUpdater : IDisposable
    {
        #region member
        public enum State
        {
            None,
            Updating,
            UpdateError,
            UpdateDone,
        }

        public enum UpdateType
        {
            NormalUpdate,
            ForceUpdate,
        }
        #endregion

        /// <summary>
        /// DebugInfo and DebugType hold the latest progress message and its level, and the download
        /// callback overwrites them whenever it runs.
        /// </summary>
        public string DebugInfo { get; protected set; }
        public DebugInfoType DebugType { get; protected set; }
        public State Status { get; protected set; }
        public bool IsGameVersionIncreased { get; protected set; }
        /// <summary>
        /// Name of the local record file that _RecordOldAppDigest writes the app digest into as
        /// text and _GetOldAppDigest reads back.
        /// </summary>
        private static readonly string _tempAppRecordFileName;


        static AutoUpdater()
        {
            _tempAppRecordFileName = "TEMP_UPDATE.apk";
        }

        public AutoUpdater()
        {
        }

        public void TryDownloadVersionFile(UpdateType updateType)
        {
            // The base path must exist before the callback writes the version file and the record
            // file into it.
            os.mkdir(PathTools.DefaultBasePath);
            var url = _MakeServerUrl(AutoUpdaterSettings.VersionFileName);
            Console.WriteLine("Invoke TryDownload:{0}", AutoUpdaterSettings.VersionFileName);
            DebugInfo = "Downloading Version File!";
            DebugType = DebugInfoType.Info;
            // The update type travels in param1 so the callback can read it back from
            // client.argument.
            HttpClient.TryDownload(new HttpClientArgument { url = url, param1 = updateType }, _OnVersionFileDownload);
            DebugInfo = "Download Version File Over!";
            DebugType = DebugInfoType.Info;
        }

        /// <summary>
        /// Status is already Updating when the overridable _OnStart runs.
        /// </summary>
        public void StartUpdate(UpdateType updateType)
        {
            Status = State.Updating;
            _OnStart(updateType);
        }

        public virtual void Dispose()
        {
        }

        private void _OnVersionFileDownload(HttpClient client)
        {
            var data = client.bytes;
            // An empty response sets UpdateError and returns before anything is written to disk.
            if (data.Length == 0)
            {
                DebugInfo = "Download version.txt is empty!";
                DebugType = DebugInfoType.Error;
                Status = State.UpdateError;
                return;
            }

            using (client)
            {
                // An empty separator array splits on white space, so each line of the version file
                // becomes one entry, read by the indexes in AutoUpdaterSettings (0 is the mapping
                // digest, 1 the game version).
                var lines = data.ToUtf8Ex().Split(new char[0]);
                var updateType = (UpdateType)(int)client.argument.param1;
                var gameVersion = lines[AutoUpdaterSettings.VersionIndexInVersionFile];

                int serverVersion;
                // If the version text is not an integer, serverVersion stays 0. For example, a
                // server value of "12" against a local 10 sets the flag, while "abc" gives 0 and
                // leaves it false.
                int.TryParse(gameVersion, out serverVersion);
                IsGameVersionIncreased = serverVersion > GameSettings.Instance.CurrentVersion;
                // The digest is recorded before the new file is written below, so _GetAppDigest
                // still reads the app line of the previous stored version file.
                if (IsGameVersionIncreased)
                {
                    // record the old apk digest
                    _RecordOldAppDigest();
                }

                // A forced update sets the flag even when the server version is not newer.
                if (!IsGameVersionIncreased && updateType == UpdateType.ForceUpdate)
                {
                    IsGameVersionIncreased = true;
                }

                var filename = _MakeFullPath(AutoUpdaterSettings.VersionFileName);
                FileTools.WriteAllBytesSafely(filename, data);
                Status = State.UpdateDone;

                var mappingFileDigest = lines[AutoUpdaterSettings.MappingIndexInVersionFile];
                Console.WriteLine("Get Mapping File:{0}, Server Game Version {1}, Local Game Version {2}",
                    mappingFileDigest, gameVersion, GameSettings.Instance.CurrentVersion);
                DebugInfo = "Download Version Sucessfully!";
                DebugType = DebugInfoType.Info;
            }
        }

        #region virtual
        protected virtual void _OnStart(UpdateType updateType) { }
        #endregion

        #region helper        
        protected string _MakeServerUrl(string filename)
        {
            return AutoUpdaterSettings.ServerPath + filename;
        }

        /// <summary>
        /// Works as the inverse of _MakeServerUrl: it drops as many leading characters as
        /// ServerPath has, by length alone, and returns null when filename is not longer than
        /// ServerPath.
        /// </summary>
        protected string _CutServerUrl(string filename)
        {
            if (filename.Length > AutoUpdaterSettings.ServerPath.Length)
            {
                return filename.Substring(AutoUpdaterSettings.ServerPath.Length);
            }

            Console.Error.WriteLine("Cannot Cut Url:{0}", filename);
            return null;
        }

        protected string _MakeFullPath(string filename)
        {
            return os.path.join(PathTools.DefaultBasePath, filename);
        }

        private string _RecordOldAppDigest()
        {
            var recordFileName = _MakeFullPath(_tempAppRecordFileName);
            var appDigest = _GetAppDigest();
            File.WriteAllText(recordFileName, appDigest);
            return appDigest;
        }

        /// <summary>
        /// Returns the first line of the record file, or an empty string when the file is missing
        /// or has no lines.
        /// </summary>
        protected string _GetOldAppDigest()
        {
            var recordFileName = _MakeFullPath(_tempAppRecordFileName);
            if (!File.Exists(recordFileName))
            {
                return string.Empty;
            }

            var lines = File.ReadAllLines(recordFileName);
            if (lines.Length <= 0)
            {
                return string.Empty;
            }

            return lines[0];
        }

        /// <summary>
        /// Line AppIndexInVersionFile (2) of the stored version file holds the app digest, and a
        /// missing file or too few lines yields an empty string.
        /// </summary>
        protected string _GetAppDigest()
        {
            var filename = _MakeFullPath(AutoUpdaterSettings.VersionFileName);
            if (!File.Exists(filename))
            {
                return string.Empty;
            }

            var lines = File.ReadAllLines(filename);
            if (lines.Length > AutoUpdaterSettings.AppIndexInVersionFile)
            {
                return lines[AutoUpdaterSettings.AppIndexInVersionFile];
            }

            return string.Empty;
        }

        protected string _GetMappingDigest()
        {
            var filename = _MakeFullPath(AutoUpdaterSettings.VersionFileName);
            if (!File.Exists(filename))
            {
                return string.Empty;
            }

            var lines = File.ReadAllLines(filename);
            if (lines.Length > AutoUpdaterSettings.MappingIndexInVersionFile)
            {
                return lines[AutoUpdaterSettings.MappingIndexInVersionFile];
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns false with serverGameVersion 0 when the stored file is missing, has no version
        /// line, or that line does not parse as an integer.
        /// </summary>
        protected bool _GetServerGameVersion(out int serverGameVersion)
        {
            serverGameVersion = 0;
            var filename = _MakeFullPath(AutoUpdaterSettings.VersionFileName);
            if (!File.Exists(filename))
            {
                return false;
            }

            var lines = File.ReadAllLines(filename);
            if (lines.Length > AutoUpdaterSettings.VersionIndexInVersionFile)
            {
                var versionName = lines[AutoUpdaterSettings.VersionIndexInVersionFile];
                return int.TryParse(versionName, out serverGameVersion);
            }

            return false;
        }

        /// <summary>
        /// A missing file fails. Otherwise the digest Md5sum.Instance.GetAssetDigest computes from
        /// the file's bytes must equal md5 exactly, since string comparison is case-sensitive.
        /// </summary>
        protected bool _VerifyFileDigest(string filename, string md5)
        {
            if (!File.Exists(filename))
            {
                return false;
            }

            var digest = _GetAssetDigest(filename);
            if (md5 != digest)
            {
                return false;
            }

            return true;
        }

        private string _GetAssetDigest(string path)
        {
            return Md5sum.Instance.GetAssetDigest(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Returns the last four characters: "abcdef" gives "cdef", a four-character name comes
        /// back whole, and null, empty or shorter names give an empty string.
        /// </summary>
        protected string _GetDigest(string name)
        {
            if (string.IsNullOrEmpty(name)
                || name.Length < 4)
            {
                return string.Empty;
            }

            return name.Substring(name.Length - 4, 4);
        }
        #endregion
    }
}
