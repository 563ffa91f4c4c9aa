/*
 * Keeps one shared NoticeFileTools, created by the static constructor. It turns downloaded notice
 * bytes into a NoticeFile and builds the URL those bytes are fetched from. NoticeFile is null
 * until CreateNoticeFile receives non-null bytes, and each later call replaces it.
 */
using System;

using UnityEngine;
using Unique;

namespace Unique
{
    public class NoticeFileTools
    {
        private NoticeFile _noticeFile;
        private string _txtName;
        private static NoticeFileTools _noticeFileTools;

        public NoticeFileTools()
        {
            _txtName = "notice.txt";
        }
        
        public static NoticeFileTools Instance 
        { 
            get
            {
                return _noticeFileTools;
            }
        }
        static NoticeFileTools()
        {
            _noticeFileTools = new NoticeFileTools();
        }

        public void CreateNoticeFile(byte[] bytes)
        {
            if(bytes != null)
            {
                // The bytes are decoded as UTF-8 and passed to the JSON constructor of NoticeFile.
                string txt = ExtendedBytes.ToUtf8Ex(bytes);
                _noticeFile = new NoticeFile(txt);
            }
           else
           {
                Console.Error.WriteLine("Example is null");
           }
        }


        public NoticeFile NoticeFile
        {
            get {return _noticeFile;}
        }

        public string NoticeFileUrl
        {
            get
            {
                // If the configured notice URL is null or empty, the product download URL for
                // "notice.txt" is used instead.
                string url = ConfigFileToolsEx.GetNoticeFileUrl();
                if(string.IsNullOrEmpty(url))
                {
                    url = Client.DownloadUtility.GetProductUrl2(_txtName);
                }
                // Whole seconds elapsed since the fixed reference date, truncated by the int cast
                // and sent as the v query value, so the value changes every second. For example,
                // one day after the reference gives "?v=86400".
                int sec = (int)(DateTime.Now.Subtract(DateTime.Parse("2015-02-01"))).TotalSeconds;
                return string.Format("{0}?v={1}",url,sec);
            }
        }

    }
}
