/*
 * Downloads the notice file once when Init is called and hands the bytes to NoticeFileTools, then
 * raises OnNoticeUpdated on success. A download error switches to the next notice URL and
 * downloads again. Unlike the server list, a response with no bytes and no error, or an exception
 * while handling, is only logged, and there is no retry.
 */
using System;
using UnityEngine;
using Unique;

namespace Client
{
    public static class NoticeUpdater
    {
        public static event Action OnNoticeUpdated
        {
            add
            {
                _onNoticeUpdated += value;
            }
            remove
            {
                _onNoticeUpdated -= value;
            }
        }

        public static void Init()
        {
            _DownloadFile();
        }

        public static void Dispose()
        {

        }

        static void _DownloadFile()
        {
            var arg = new Unique.HttpClientArgument
            {
                url = NoticeFileTools.Instance.NoticeFileUrl,
                timeout = DownloadUtility.DefaultTimeout,
            };
            Console.WriteLine("开始下载公告：" + arg.url);
            Unique.HttpClient.TryDownload(arg, _HandleOnFileDownloaded);
        }

        static void _HandleOnFileDownloaded(Unique.HttpClient httpclient)
        {
            // Handles the response if it has an error or non-empty bytes; with no error and null
            // or zero-length bytes it goes to the empty-bytes log below.
            if (null != httpclient.error || (null != httpclient.bytes && httpclient.bytes.Length > 0))
            {
                try
                {
                    using (httpclient)
                    {
                        if (null != httpclient.error)
                        {
                            Console.Error.WriteLine("下载公告失败。");
                            // Switches to the next notice URL before downloading again, so the
                            // retry does not hit the same address.
                            ConfigFileToolsEx.ChangeNoticeFileUrl();
                            _DownloadFile();
                            return;
                        }
                        byte[] bytes = httpclient.bytes;
                        NoticeFileTools.Instance.CreateNoticeFile(bytes);
                        Console.WriteLine("下载公告成功。");
                        if (null != _onNoticeUpdated)
                        {
                            _onNoticeUpdated();
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception is logged and the notice is not retried.
                    Console.Error.WriteLine("下载公告发生异常。{0}", ExtendedException.ToStringEx(e));
                }
            }
            else
            {
                Console.Error.WriteLine("下载公告字节为空。");
            }
        }

        static Action _onNoticeUpdated;
    }
}
