/*
 * Downloads the server list, and downloads it again after each refresh interval. Init reads the
 * interval, which defaults to 60 seconds, and sets the elapsed time just past it, so the first
 * Tick starts a download at once. While a download is pending, _slBegin is false and Tick stops
 * counting. The completion handler resets the timer to zero and sets _slBegin again. A failure
 * switches to the next list URL through ConfigFileToolsEx and downloads again at once. A success
 * rebuilds the list and raises OnServerUpdated.
 */
using System;
using UnityEngine;
using Unique;

namespace Client
{
    public static class GameServerUpdater
    {
        public static event Action OnServerUpdated
        {
            add
            {
                _onServerUpdated += value;
            }
            remove
            {
                _onServerUpdated -= value;
            }
        }

        public static void Init()
        {
            _slBegin = true;
            _refreshTime = 60.0f;
            var configFile = ConfigFileTools.Instance.ConfigFile;
            if (null != configFile)
            {
                _refreshTime = configFile.ServerListRefreshTime;
            }
            // With an interval of 60 this gives 60.1, so the first Tick already meets the download
            // condition.
            _currentTime = _refreshTime + 0.1f;
        }

        public static void Dispose()
        {

        }

        public static void Tick(float deltaTime)
        {
            // A new download starts only when the previous one has finished, which sets _slBegin,
            // and a full interval has passed.
            if (_slBegin && _currentTime >= _refreshTime)
            {
                _slBegin = false;
                _DownloadServerList();
            }
            else
            {
                // Time is added only until it reaches the interval, so the counter does not keep
                // growing while it waits.
                if (_currentTime < _refreshTime)
                {
                    _currentTime += deltaTime;
                }
            }
        }

        static void _DownloadServerList()
        {
            var arg = new Unique.HttpClientArgument
            {
                url = ServerListFileTools.Instance.ServerListFileUrl,
                timeout = DownloadUtility.DefaultTimeout,
            };
            Console.WriteLine("开始下载服务器列表：" + arg.url);
            Unique.HttpClient.TryDownload(arg, _HandleOnServerListFileDownloaded);
        }

        static void _RetryToDownloadServerList()
        {
            ConfigFileToolsEx.ChangeServerListFileUrl();
            Console.WriteLine("下载服务器列表失败。重试下载服务器列表。");
            _DownloadServerList();
        }

        static void _HandleOnServerListFileDownloaded(Unique.HttpClient httpclient)
        {
            // Reset before the result is checked, so the countdown restarts whether the download
            // worked or failed.
            _slBegin = true;
            _currentTime = 0;
            // A response with no bytes counts as a failure and leads to a retry on another URL.
            if (httpclient.bytes.Length > 0)
            {
                try
                {
                    // The using block disposes the client after handling, including on the early
                    // return for an error.
                    using (httpclient)
                    {
                        if (null != httpclient.error)
                        {
                            Console.Warning.WriteLine("下载服务器列表失败。");
                            _RetryToDownloadServerList();
                            return;
                        }
                        byte[] bytes = httpclient.bytes;
                        // The list is rebuilt from the raw bytes before subscribers are told, so
                        // handlers of OnServerUpdated see the new list.
                        ServerListFileTools.Instance.CreateServerListFile(bytes);

                        Console.WriteLine("下载服务器列表成功。");
                        if (null != _onServerUpdated)
                        {
                            _onServerUpdated ();
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.Warning.WriteLine("下载服务器列表异常。{0}", ExtendedException.ToStringEx(e));
                    // A parse or handling exception is retried on another URL, the same as a
                    // download error.
                    _RetryToDownloadServerList();
                }
            }
            else
            {
                Console.Warning.WriteLine("下载的服务器列表为空字节。");
                _RetryToDownloadServerList();
            }
        }

        static Action _onServerUpdated;
        static bool _slBegin;
        static float _currentTime;
        static float _refreshTime;
    }
}
