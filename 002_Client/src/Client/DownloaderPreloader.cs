/*
 * Runs the client's startup download sequence as a phase machine that Tick advances once per
 * frame: config file, server list, notice file, DLL version config, version file, then mapping
 * file, ending in Done or Error. Each _StartDownload method sets a "Downloading" phase and issues
 * an asynchronous HttpClient request. The request's callback parses and stores the result and sets
 * the matching "Downloaded" phase, which the next Tick turns into the next request. Failed
 * requests switch servers and retry the same step until ServerFileTools reports too many circles,
 * and then the phase becomes Error. Later steps read what earlier ones stored, so the order cannot
 * change: the DLL URL needs the parsed config, and the mapping file name needs the local version
 * file.
 */
namespace Client
{
    using System;
    using System.IO;
    using Unique;
    using Unique.Web;
    using UnityEngine;
    using Console = global::Console;

    /// <summary>
    /// Every step works through the inherited Phases and Done members. While a request is in
    /// flight, the phase is a "Downloading" value that Tick ignores, so each step is started only
    /// once.
    /// </summary>
    public class DownloaderPreloader : DownloaderSettings
    {
        /// <summary>
        /// Timeout set on every HttpClientArgument built here. Retries reuse the earlier argument,
        /// so they keep the same value.
        /// </summary>
        private static readonly int downloadTimeout;
        /// <summary>
        /// Set again on each mapping attempt from the version file's MappingDigest. It is read only
        /// inside _StartDownloadMappingFile.
        /// </summary>
        private string mappingFileName;
        /// <summary>
        /// Server group for the mapping file only: its circle count, URL switching and resource
        /// URL.
        /// </summary>
        private ServerGroupType _firstServerGroup = ServerGroupType.First;
        /// <summary>
        /// Server group whose circle count and product URL switching govern the retries for config,
        /// server list, notice, DLL version and version file.
        /// </summary>
        private ServerGroupType _secondServerGroup = ServerGroupType.Second;
        /// <summary>
        /// Retry bound. A handler retries while GetCircle returns at most this value. With 2, a
        /// count of 2 still retries and a count of 3 sets Error.
        /// </summary>
        private int _recircleTimes = 2;

        static DownloaderPreloader()
        {
            downloadTimeout = 5000;
        }

        /// <summary>
        /// Putting the phase back to Default means a later Tick would start again from the config
        /// file.
        /// </summary>
        protected override void _ReleaseManagedResources()
        {
            this.Phases = DownloadPhase.Default;
        }

        protected override void _ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Only phases that end a step or the whole sequence have a case here. "Downloading" phases
        /// fall through, and the machine waits for a callback to move it on.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            switch (this.Phases)
            {
                case DownloadPhase.Done:
                    this.Done = true;
                    break;

                // Nothing in this file leaves Error. Tick only watches for Escape to quit the
                // application.
                case DownloadPhase.Error:
                    this.CheckBackBtn();
                    break;

                case DownloadPhase.Default:
                    this._StartDownloadConfigFile();
                    break;

                case DownloadPhase.ConfigFileDownloaded:
                    this._StartDownloadServerListFile();
                    break;

                case DownloadPhase.ServerListFileDownloaded:
                    this._StartDownloadNoticeFile();
                    break;

                // The DLL step sits between the notice file and the version file. It can complete
                // at once when its toggle is off.
                case DownloadPhase.NoticeFileDownloaded:
                    this._StartDownloadDllVersionConfig();
                    break;
                case DownloadPhase.DllVersionConfigDownloaded:
                    this._StartDownloadVersionFile();
                    break;

                case DownloadPhase.VersionFileDownloaded:
                    this._StartDownloadMappingFile();
                    break;
            }
        }

        private void CheckBackBtn()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }

        /// <summary>
        /// Skips the version and mapping downloads entirely only when the config's
        /// ResDownLoadToggle is off and WebManager already reports itself initialised. In that case
        /// the sequence ends here in Done.
        /// </summary>
        protected virtual void _StartDownloadVersionFile()
        {
            if (!ConfigFileTools.Instance.ConfigFile.ResDownLoadToggle && WebManager.IsInited())
            {
                Phases = DownloadPhase.Done;
                return;
            }
            this.Phases = DownloadPhase.VersionFileDownloading;
            HttpClientArgument obj = new HttpClientArgument();
            obj.url = VersionFileTools.ServerUrl;
            obj.timeout = downloadTimeout;
            HttpClientArgument argument = obj;
            Console.WriteLine("正在下载版本文件: " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnVersionFileDownloaded));
        }

        /// <summary>
        /// An error retries on the next product server. A body with content is parsed and then
        /// saved. An empty body with no error goes straight to Error without a retry.
        /// </summary>
        protected void _HandleOnVersionFileDownloaded(HttpClient httpclient)
        {
            if (httpclient.error != null)
            {
                // Circle count for the second group. Once it passes _recircleTimes, the step gives
                // up and shows the network error.
                int current = ServerFileTools.Instance.GetCircle(_secondServerGroup);
                if (current > _recircleTimes)
                {   // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，请查看你的网络状态");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    // The server is switched before the URL is read again, so the retry uses the
                    // new server's address. The earlier argument, including its timeout, is
                    // reused.
                    DownloadUtility.ChangeProductServerUrl(_secondServerGroup);
                    HttpClientArgument argument = httpclient.argument;
                    argument.url = VersionFileTools.ServerUrl;
                    HttpClient.TryDownload(argument, new Action<HttpClient>(_HandleOnVersionFileDownloaded));
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;
                        // Parsing comes before the write to LocalFullPath. If Create throws,
                        // nothing is saved and the catch sets Error. _StartDownloadMappingFile
                        // later reads this local copy through GetLocal.
                        VersionFileTools.Create(bytes);
                        FileTools.WriteAllBytesSafely(VersionFileTools.LocalFullPath, bytes);
                        this.Phases = DownloadPhase.VersionFileDownloaded;
                        Console.WriteLine("下载版本文件成功,isDone:" + httpclient.isDone);
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("网络异常-9! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// First network step, started from the Default phase. Every later URL is taken from tools
        /// that this file's contents configure.
        /// </summary>
        protected virtual void _StartDownloadConfigFile()
        {
            this.Phases = DownloadPhase.ConfigFileDownloading;
            HttpClientArgument obj = new HttpClientArgument();
            obj.url = ConfigFileTools.Instance.ConfigFileUrl;
            obj.timeout = downloadTimeout;
            HttpClientArgument argument = obj;
            Console.WriteLine("正在下载配置文件: " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnConfigFileDownloaded));
        }

        /// <summary>
        /// Only a stored integer of exactly 1 under the debug console key forces ProVersion to
        /// "test". A missing key or any other value leaves the downloaded setting as it is.
        /// </summary>
        private void _CheckSwitchToTestMode()
        {
            if (PlayerPrefs.HasKey(MBDebugConsole.keyPlayerPrefs_TestP0))
            {
                int key = PlayerPrefs.GetInt(MBDebugConsole.keyPlayerPrefs_TestP0, 0);
                if (key == 1)
                {
                    ConfigFileTools.Instance.ConfigFile.ProVersion = "test";
                    Console.WriteLine("已切换到测试状态，可以删除本地本本获得正式版");
                }
            }
        }

        /// <summary>
        /// Same retry scheme as the version file handler. After parsing, the test-mode override is
        /// applied before the phase moves on.
        /// </summary>
        protected void _HandleOnConfigFileDownloaded(HttpClient httpclient)
        {
            if (httpclient.error != null)
            {
                int current = ServerFileTools.Instance.GetCircle(_secondServerGroup);
                if (current > _recircleTimes)
                {   // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，请查看你的网络状态");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    DownloadUtility.ChangeProductServerUrl(_secondServerGroup);
                    HttpClientArgument argument = httpclient.argument;
                    argument.url = ConfigFileTools.Instance.ConfigFileUrl;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，切换到第二个服务器继续检查版本 url = " + argument.url);
                    HttpClient.TryDownload(argument, new Action<HttpClient>(_HandleOnConfigFileDownloaded));
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;
                        ConfigFileTools.Instance.CreateConfigFile(bytes);
                        // Runs after CreateConfigFile, so the override lands on the config that
                        // was just parsed and is not overwritten by it.
                        _CheckSwitchToTestMode();
                        this.Phases = DownloadPhase.ConfigFileDownloaded;
                        Console.WriteLine("读取配置文件成功,isDone:" + httpclient.isDone);
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("网络异常-6! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// Reads NoticeFileUrl when called, so it uses whatever server the earlier steps last
        /// chose.
        /// </summary>
        protected virtual void _StartDownloadNoticeFile()
        {
            this.Phases = DownloadPhase.NoticeFileDownloading;
            HttpClientArgument obj = new HttpClientArgument();
            obj.url = NoticeFileTools.Instance.NoticeFileUrl;
            obj.timeout = downloadTimeout;
            HttpClientArgument argument = obj;
            Console.WriteLine("正在下载文件: " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnNoticeFileDownloaded));
        }

        protected void _HandleOnNoticeFileDownloaded(HttpClient httpclient)
        {
            if (httpclient.error != null)
            {
                int current = ServerFileTools.Instance.GetCircle(_secondServerGroup);
                if (current > _recircleTimes)
                {   // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 文件下载出现错误，请查看你的网络状态");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    // Besides the product server, the notice URL itself is switched. Both happen
                    // before NoticeFileUrl is read again below.
                    ConfigFileToolsEx.ChangeNoticeFileUrl();
                    DownloadUtility.ChangeProductServerUrl(_secondServerGroup);
                    HttpClientArgument argument = httpclient.argument;
                    argument.url = NoticeFileTools.Instance.NoticeFileUrl;
                    Console.WriteLine("警告: 文件下载出现网络错误，切换到第二个服务器继续检查 url = " + argument.url);
                    HttpClient.TryDownload(argument, new Action<HttpClient>(_HandleOnNoticeFileDownloaded));
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;
                        // An empty or malformed notice is left to CreateNoticeFile. Only a thrown
                        // exception turns into Error here.
                        NoticeFileTools.Instance.CreateNoticeFile(bytes);
                        this.Phases = DownloadPhase.NoticeFileDownloaded;
                        Console.WriteLine("总下载文件成功,isDone:" + httpclient.isDone);
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("总下载文件网络错误! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// Its callback is the only one here that also checks the parsed contents, not just the
        /// byte count.
        /// </summary>
        protected virtual void _StartDownloadServerListFile()
        {
            this.Phases = DownloadPhase.ServerListFileDownloading;
            HttpClientArgument obj = new HttpClientArgument();
            obj.url = ServerListFileTools.Instance.ServerListFileUrl;
            obj.timeout = downloadTimeout;
            HttpClientArgument argument = obj;
            Console.WriteLine("正在下载文件: " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnServerListFileDownloaded));
        }

        /// <summary>
        /// Unlike the other handlers, a body that downloads but holds no servers (null list or
        /// count zero) is also retried on the next server instead of being accepted. Such retries
        /// are bounded by the same circle limit as the error path.
        /// </summary>
        protected void _HandleOnServerListFileDownloaded(HttpClient httpclient)
        {
            if (httpclient.error != null)
            {
                int current = ServerFileTools.Instance.GetCircle(_secondServerGroup);
                if (current > _recircleTimes)
                {   // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，请查看你的网络状态");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    _RetryToDownloadServerListFile(httpclient);
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;
                        ServerListFileTools.Instance.CreateServerListFile(bytes);
                        Console.WriteLine("总下载文件成功,isDone:" + httpclient.isDone);
                        ServerList serverFileList = ServerListFileTools.Instance.ServerListFile;
                        // Only a non-null list with at least one server moves the machine on. A
                        // null list, null servers or a count of zero falls to the retry branch.
                        if(serverFileList != null && serverFileList.servers != null && serverFileList.servers.Count > 0)
                        {
                            this.Phases = DownloadPhase.ServerListFileDownloaded;
                        }
                        else
                        {
                            Console.WriteLine("ServerListFile 文件错误");
                            // The empty-list retry is checked against the second group's circle
                            // count, the same one the error branch uses.
                            if (ServerFileTools.Instance.GetCircle(_secondServerGroup) > _recircleTimes)
                            {
                                this.Phases = DownloadPhase.Error;
                                DownloadUtility.ShowNetworkError();
                            }
                            else
                            {
                                _RetryToDownloadServerListFile(httpclient);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                // An empty body is treated as a network failure, not as an empty list, so it is
                // not retried.
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("网络异常-8! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// Shared by the error path and the empty-list path. It switches the server list URL and
        /// the product server, rebuilds the URL, and sends the reused argument back to the same
        /// handler.
        /// </summary>
        private void _RetryToDownloadServerListFile(HttpClient httpclient)
        {
            ConfigFileToolsEx.ChangeServerListFileUrl();
            DownloadUtility.ChangeProductServerUrl(_secondServerGroup);
            HttpClientArgument argument = httpclient.argument;
            argument.url = ServerListFileTools.Instance.ServerListFileUrl;
            Console.WriteLine("警告: 文件下载出现网络错误，切换到第二个服务器继续检查 url = " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnServerListFileDownloaded));
        }

        /// <summary>
        /// Loads the mapping file named by the version file's digest. A local copy is used when its
        /// digest matches. Otherwise the file is downloaded from the first server group.
        /// </summary>
        protected virtual void _StartDownloadMappingFile()
        {
            this.Phases = DownloadPhase.MappingFileDownloading;
            string digest = VersionFileTools.GetLocal().MappingDigest;
            mappingFileName = DownloadUtility.MappingFilePrefix + digest;
            // The expected digest comes from the version file's value and is used to check any
            // file already on disk.
            string mappingFileDigest = DownloadUtility.GetDigest(digest);
            string localMappingFileName = DownloadUtility.GetFullPath(mappingFileName);
            bool hasLocalFile = DownloadUtility.IsFileDigestRight(localMappingFileName, mappingFileDigest);
            Console.WriteLine("local Name: " + localMappingFileName + " value: " + File.Exists(localMappingFileName));
            // A local file that fails the digest check is deleted here, so the next check goes to
            // the download branch.
            if (File.Exists(localMappingFileName) && false == hasLocalFile)
            {
                File.Delete(localMappingFileName);
            }
            if (false == File.Exists(localMappingFileName))
            {   // 从服务器下载文件
                // A timestamp suffix is added to the resource URL for the first group, so every
                // attempt gets a distinct URL.
                string mappingFileUrl = DownloadUtility.GetResourceUrl1(mappingFileName, _firstServerGroup) + DownloadUtility.GetTimestampSuffix();

                HttpClientArgument obj = new HttpClientArgument();
                obj.url = mappingFileUrl;
                // Carries the local path and URL to the callback and to _CheckDecompress. A new
                // parameter object, with its own decompressor, is built on every attempt.
                obj.param1 = new DownloadMappingParam { localMappingFileName = localMappingFileName, mappingFileUrl = mappingFileUrl };
                obj.threadDecompressor = _CheckDecompress;
                obj.timeout = downloadTimeout;
                HttpClientArgument argument = obj;
                Console.WriteLine("正在下载文件: " + argument.url);
                HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnMappingFileDownloaded));
            }
            else
            {
                // When the local file passed the digest check, the mapping is loaded from disk and
                // the sequence ends without any request.
                byte[] bytes = File.ReadAllBytes(localMappingFileName);
                WebManager.GetMappingDB().AddMappingFile(bytes, LoadType.Default);
                this.Phases = DownloadPhase.Done;
            }
        }

        /// <summary>
        /// Unlike the other handlers, a failure restarts _StartDownloadMappingFile from the top.
        /// The file name, the local check and the URL are all worked out again against the newly
        /// selected server.
        /// </summary>
        protected void _HandleOnMappingFileDownloaded(HttpClient httpclient)
        {
            DownloadMappingParam param = httpclient.argument.param1 as DownloadMappingParam;
            if (httpclient.error != null)
            {
                // Counts circles of the first group, not the second, because the mapping file is
                // fetched from the first group.
                int current = ServerFileTools.Instance.GetCircle(_firstServerGroup);
                if (current > _recircleTimes)
                {    // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，请检查网络连接");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    DownloadUtility.ChangeServerUrl(_firstServerGroup); // 切换到余下的服务器
                    Console.WriteLine("第一个服务器下载失败，继续下载第 " + current);
                    this._StartDownloadMappingFile();
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        string localMappingFileName = param.localMappingFileName;
                        byte[] bytes = httpclient.bytes;
                        // The bytes written and added to the mapping database are the body this
                        // request returned. Both use the same array, so the disk copy and the
                        // loaded mapping match.
                        FileTools.WriteAllBytesSafely(localMappingFileName, bytes);
                        WebManager.GetMappingDB().AddMappingFile(bytes, LoadType.Default);
                        this.Phases = DownloadPhase.Done;
                        Console.WriteLine("总下载文件成功,isDone:" + httpclient.isDone);
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("网络异常-9! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// Returns the input unchanged when it is null or empty, when p1 is not a
        /// DownloadMappingParam, or when decompression throws. Otherwise it returns the
        /// decompressed bytes. The output stream starts with the input length as its capacity and
        /// grows as needed.
        /// </summary>
        protected static byte[] _CheckDecompress(byte[] bytes, object p1)
        {
            DownloadMappingParam param = p1 as DownloadMappingParam;
            if (Unique.ExtendedArray.IsNullOrEmptyEx<byte>(bytes) || (param == null))
            {
                return bytes;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    using (MemoryStream stream2 = new MemoryStream(bytes.Length))
                    {
                        param.decompressor.Decompress(stream, stream2);
                        return stream2.ToArray();
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged with the URL and the compressed size. The method then
                // falls through and returns the original bytes.
                Console.Error.WriteLine("Exception check mapping file({0}) of gzipped byte[{1}] = {2}", new object[] { param.mappingFileUrl, bytes.Length, exception.ToStringEx() });
            }
            return bytes;
        }

        /// <summary>
        /// When the config's DllDownLoadToggle is off, no request is made. The phase jumps to
        /// DllVersionConfigDownloaded, and the next Tick starts the version file.
        /// </summary>
        private void _StartDownloadDllVersionConfig()
        {
            if (!ConfigFileTools.Instance.ConfigFile.DllDownLoadToggle)
            {
                Phases = DownloadPhase.DllVersionConfigDownloaded;
                return;
            }
            this.Phases = DownloadPhase.DllVersionConfigDownloading;
            HttpClientArgument obj = new HttpClientArgument();
            // The URL is built from the DllVersion in the downloaded config, so this step depends
            // on the config file having been parsed.
            obj.url = DllVersionManager.Instance.GetDllVersionFileUrl(ConfigFileTools.Instance.ConfigFile.DllVersion);
            obj.timeout = downloadTimeout;
            HttpClientArgument argument = obj;
            Console.WriteLine("正在下载Dll版本配置文件: " + argument.url);
            HttpClient.TryDownload(argument, new Action<HttpClient>(this._HandleOnDllVersionConfigDownloaded));
        }
        /// <summary>
        /// Uses the same retry scheme as the version file handler on the second server group. The
        /// parsed result goes to DllVersionManager, and nothing is written to disk here.
        /// </summary>
        protected void _HandleOnDllVersionConfigDownloaded(HttpClient httpclient)
        {
            if (httpclient.error != null)
            {
                int current = ServerFileTools.Instance.GetCircle(_secondServerGroup);
                if (current > _recircleTimes)
                {   // 最多将_recircleTimes个服务器遍历
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("警告: 检查版本出现网络错误，请查看你的网络状态");
                    DownloadUtility.ShowNetworkError();
                }
                else
                {
                    DownloadUtility.ChangeProductServerUrl(_secondServerGroup);
                    HttpClientArgument argument = httpclient.argument;
                    argument.url = DllVersionManager.Instance.GetDllVersionFileUrl(ConfigFileTools.Instance.ConfigFile.DllVersion);
                    Console.WriteLine("警告: 检查版本出现网络错误，切换到第二个服务器继续检查版本 url = " + argument.url);
                    HttpClient.TryDownload(argument, new Action<HttpClient>(_HandleOnDllVersionConfigDownloaded));
                }
            }
            else if (httpclient.bytes.Length > 0)
            {
                try
                {
                    using (httpclient)
                    {
                        byte[] bytes = httpclient.bytes;
                        DllVersionManager.Instance.AnalyzeDllsVersion(bytes);
                        this.Phases = DownloadPhase.DllVersionConfigDownloaded;
                    }
                }
                catch (Exception exception)
                {
                    this.Phases = DownloadPhase.Error;
                    Console.Error.WriteLine("Exception({0})", new object[] { exception.ToStringEx() });
                }
            }
            else
            {
                this.Phases = DownloadPhase.Error;
                Console.Error.WriteLine("网络异常-6! 请检查网络连接。");
                DownloadUtility.ShowNetworkError();
            }
        }

        /// <summary>
        /// Passed as param1 on mapping requests, where both the callback and _CheckDecompress
        /// expect it. It holds the local path, the request URL and the decompressor for one
        /// attempt.
        /// </summary>
        private class DownloadMappingParam
        {
            public string localMappingFileName;
            public string mappingFileUrl;
            public SharpZipLib.Decompressor decompressor = new SharpZipLib.Decompressor();
        }
    }
}
