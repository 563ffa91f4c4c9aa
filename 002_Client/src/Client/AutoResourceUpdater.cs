/*
 * Brings local resource files in line with the server's mapping file. _OnStart looks for the local
 * mapping file named by the mapping digest. A valid copy is loaded into the mapping DB and ends
 * the update; a missing or corrupt copy, or a forced update, downloads it instead. The download
 * callback loads the mapping and starts a coroutine that fetches each listed resource not yet on
 * disk, at most MaxThreadCount at a time, reusing pooled DownloadParam objects. The mapping file
 * is saved only when the pass ends without error, so an interrupted run fetches it again next
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Web;

namespace Client {
    public class AutoResourceUpdater : AutoUpdater {
        /// <summary>
        /// Kept until the resource pass ends, because its bytes are written to disk only then.
        /// </summary>
        private HttpClient                          _mappingFileClient;
        /// <summary>
        /// Pool of per-download state. Entries are taken with PopBackEx and returned in the
        /// completion callback, so a decompressor is reused only after its earlier download has
        /// called back.
        /// </summary>
        private readonly List<DownloadParam>        _resourceDownloadParams;
        /// <summary>
        /// Downloads started but not yet called back.
        /// </summary>
        private int                                 _currentThreadCount;

        private class DownloadParam {
            public string                           fullpath;
            public SharpZipLib.Decompressor         decompressor;

            public DownloadParam() {
                decompressor = new SharpZipLib.Decompressor();
            }
        }

        public AutoResourceUpdater() {
            _resourceDownloadParams = new List<DownloadParam>();
        }

        public override void Dispose() {
            if (_mappingFileClient != null) {
                _mappingFileClient.Dispose();
                _mappingFileClient = null;
            }
        }

        /// <summary>
        /// A file that exists but fails its digest check is deleted first, so the next test treats
        /// it as missing. ForceUpdate downloads even over a valid copy. The local branch marks the
        /// update done without looking at resource files.
        /// </summary>
        protected override void _OnStart(UpdateType updateType) {
            var mappingDigest            = _GetMappingDigest();
            var localMappingFileName     = AutoUpdaterSettings.MappingFilePrefix + mappingDigest;
            var localFullMappingFileName = _MakeFullPath(localMappingFileName);
            var localMappingFileDigest   = _GetDigest(mappingDigest);
            var isMappingDigestCorrect   = _VerifyFileDigest(localFullMappingFileName, localMappingFileDigest);
            if (System.IO.File.Exists(localFullMappingFileName) && !isMappingDigestCorrect) {
                System.IO.File.Delete(localFullMappingFileName);
                Console.WriteLine("Load Incomplete Mapping File {0}", localFullMappingFileName);
                DebugInfo = "Load Incomplete Mapping File";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
            }
            if (updateType == UpdateType.ForceUpdate ||
                    !System.IO.File.Exists(localFullMappingFileName)) {
                var url   = _MakeServerUrl(localMappingFileName);
                Console.WriteLine("Mapping File Did Not Exist, New Game Version, Start Download  {0}", localMappingFileName);
                DebugInfo = "New Game Version, Start Dow....";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                var param = new HttpClientArgument {
                    url    = url,
                    param1 = localFullMappingFileName,
                };
                _mappingFileClient = HttpClient.TryDownload(param, _OnMappingFileDownload);
            }
            else {
                var bytes = System.IO.File.ReadAllBytes(localFullMappingFileName);
                WebManager.GetMappingDB().AddMappingFile(bytes, LoadType.Local);
                Status = State.UpdateDone;
                Console.WriteLine("Mapping File Did Exist, Game Version: {0}", localMappingFileName);
                DebugInfo = "Game Version:";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
            }
        }

        /// <summary>
        /// Null or empty bytes set UpdateError and start no resource downloads. The bytes are not
        /// saved here; the client stays in _mappingFileClient until the coroutine writes them.
        /// </summary>
        private void _OnMappingFileDownload(HttpClient client) {
            var bytes = client.bytes;
            if (bytes.IsNullOrEmptyEx()) {
                Status = State.UpdateError;
                Console.Error.WriteLine("Download Mapping File Failed: {0}", client.url);
                DebugInfo = "Download Mapping File Failed";
                DebugType = Client.UI.Controller.DebugInfoType.Info;
                return;
            }
            var mappingDB   = WebManager.GetMappingDB();
            mappingDB.AddMappingFile(bytes, LoadType.Local);
            var mappings    = mappingDB.GetAllMappingInfos();

            Console.WriteLine("Download Mapping File: {0}, Total Files: {1}", client.url, mappings.Count);
            DebugInfo = "Did Mapping File, Total Files:";
            DebugType = Client.UI.Controller.DebugInfoType.Info;
            CoroutineManager.StartCoroutine(_TryDownloadResourceFiles());
        }


        private IEnumerator _TryDownloadResourceFiles() {
            var mappings = WebManager.GetMappingDB().GetAllMappingInfos();
            int index    = 0;
            // The outer loop runs until every entry is visited and nothing is in flight, and the
            // inner loop fills free slots. For example, with MaxThreadCount 4 and 10 files to
            // fetch, four start, then each frame refills the slots freed by callbacks until all
            // ten have finished.
            while (index < mappings.Count || _currentThreadCount > 0) {
                while (index < mappings.Count && _currentThreadCount < AutoUpdaterSettings.MaxThreadCount) {
                    var mappingInfo = mappings[index++];
                    // NOTE: 当前版本还不提供下载外部BDF文件的功能
                    if (mappingInfo.loadType == LoadType.Extern) {
                        continue;
                    }
                    var localResName     = mappingInfo.localPathWithDigest;
                    var localResFullName = _MakeFullPath(localResName);
                    // Skipped entries take no slot, so a single frame can pass over many of them.
                    if (System.IO.File.Exists(localResFullName)) {
                        continue;
                    }
                    var downloadParam       = _resourceDownloadParams.PopBackEx() ?? new DownloadParam();
                    downloadParam.fullpath  = localResFullName;
                    var url = _MakeServerUrl(localResName);
                    var param = new HttpClientArgument {
                        url                 = url,
                        isVerifyDigest      = true,
                        threadDecompressor  = _CheckDecompress,
                        param1              = downloadParam,
                    };
                    DebugInfo = String.Format("{0} Downloading...", localResName);
                    DebugType = Client.UI.Controller.DebugInfoType.Info;
                    // Incremented before the request so the count stays right even if the callback
                    // runs before TryDownload returns.
                    _currentThreadCount++;
                    HttpClient.TryDownload(param, _OnResourceFileDownload);
                }
                yield return null;
            }
            _resourceDownloadParams.Clear();
            // 下载完成
            if (index == mappings.Count && _currentThreadCount == 0) {
                if (Status == State.Updating) {
                    using (var client = _mappingFileClient) {
                        var mappingFile = _mappingFileClient.argument.param1 as string;
                        FileTools.WriteAllBytesSafely(mappingFile, _mappingFileClient.bytes);
                    }
                    Status = State.UpdateDone;

                    Console.WriteLine("Delete outdated resources..., 删除 AssetBundle 路径下PersistLevel 中不存在的文件");
                    DebugInfo = "AssetDone, delete outdated resources...";
                    DebugType = Client.UI.Controller.DebugInfoType.Info;
                    PackTools.RemoveOutdatedResources();
                } else if (Status == State.UpdateError) {
                    Status = State.UpdateDone;
                    Console.WriteLine("Remove EnsureResourceFile because of UpdateError");
                    DebugInfo = "Remove EnsureResourceFile because of UpdateError";
                    DebugType = Client.UI.Controller.DebugInfoType.Info;
                }
            }
        }

        /// <summary>
        /// Frees a slot and returns the DownloadParam to the pool whether or not bytes arrived. An
        /// empty body sets UpdateError, but the other downloads carry on.
        /// </summary>
        private void _OnResourceFileDownload(HttpClient client) {
            _currentThreadCount--;
            var param = client.argument.param1 as DownloadParam;
            _resourceDownloadParams.Add(param);
            var bytes = client.bytes;
            if (bytes.Length > 0) {
                using (client) {
                    FileTools.WriteAllBytesSafely(param.fullpath, bytes);
                }
            } else {
                Status = State.UpdateError;
            }
        }
        
        private static bool _IsBundlePath(string path) {
            var length = path.Length;
            return (length > 7 && path.LastIndexOf(".unity3d", length - 4) == (length - 7));
        }

        /// <summary>
        /// Passed as threadDecompressor. The input comes back unchanged when it is empty, when p1
        /// is not a DownloadParam, when the data is not Gzip, or when decompression throws. Each
        /// DownloadParam owns its decompressor, so simultaneous downloads never share one.
        /// </summary>
        private static byte[] _CheckDecompress(byte[] bytes, object p1) {
            var param       = p1 as DownloadParam;
            if (bytes.IsNullOrEmptyEx() || param == null) { return bytes; }

            var bundleFormat = BundleTools.GetBundleFormat(bytes);
            bool doDecompress = (bundleFormat == BundleFormat.Gzip);
            if (!doDecompress) { return bytes; }
            try {
                using (var inputStream = new System.IO.MemoryStream(bytes)) {
                    // Initial capacity is twice the input, for example 2000 bytes for a 1000-byte
                    // body; the stream grows if the output needs more.
                    using (var outputStream = new System.IO.MemoryStream(bytes.Length * 2)) {
                        param.decompressor.Decompress(inputStream, outputStream);
                        return outputStream.ToArray();
                    }
                }
            } catch (Exception ex) {
                Console.Error.WriteLine("Exception thrown, path: {0}, len: {1}, ex: {2}, traceback: {3}", param.fullpath, bytes.Length, ex, ex.StackTrace);
            }
            return bytes;
        }
    }
}
