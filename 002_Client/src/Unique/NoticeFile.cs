/*
 * Holds the settings for a notice popup: whether to show it, title, body, tail, server open date
 * and time, button text and a kill-app flag. Every constructor first assigns placeholder strings,
 * and only the single-string constructor goes on to overwrite them from JSON. WriteTo finds the
 * notice file through the json_i18n index under EditorResourceRoot and copies its raw text to a
 * given path.
 */
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using Unique;

namespace Unique
{
    public class NoticeFile
    {
        /// <summary>
        /// JSON keys. jsonI18N and noticePath are used only by WriteTo's index lookup; the rest map
        /// one-to-one to the fields.
        /// </summary>
        public static class ConfigNode 
        {
            public static string jsonI18N = "json_i18n";
            public static string noticePath = "notice_config_path";
            public static string showNotice = "show_notice";       
            public static string noticeTitle = "notice_title";
            public static string noticeText = "notice_text";
            public static string noticeTail = "notice_tail";
            public static string openServerDate = "open_server_date";
            public static string openServerTime = "open_server_time";
            public static string btnText = "btn_text";
            public static string killApp = "kill_app";
            
        }

        /// <summary>
        /// No constructor assigns _showNotice or _killApp, so both stay false unless the JSON sets
        /// them.
        /// </summary>
        private bool _showNotice;
        private string _noticeTitle;
        private string _noticeText;
        private string _noticeTail;
        private string _openServerDate;
        private string _openServerTime;
        private string _btnText;
        private bool _killApp;

        public NoticeFile()
        {
            _noticeTitle = "Unknow";
            _noticeText = "Unknow";
            _noticeTail = "Unknow";
            _openServerDate = "1970-1-1";
            _openServerTime = "12:00:00";
            _btnText = "OK";
        }

        /// <summary>
        /// Assigns the same placeholders as the parameterless constructor and nothing else.
        /// </summary>
        public NoticeFile(string path,string channel)
        {
            _noticeTitle = "Unknow";
            _noticeText = "Unknow";
            _noticeTail = "Unknow";
            _openServerDate = "1970-1-1";
            _openServerTime = "12:00:00";
            _btnText = "OK";
        }

        /// <summary>
        /// The placeholders are set before parsing, so they survive when the text does not
        /// deserialize to a JSON object.
        /// </summary>
        public NoticeFile(string jsonData)
        {
            _noticeTitle = "Unknow";
            _noticeText = "Unknow";
            _noticeTail = "Unknow";
            _openServerDate = "1970-1-1";
            _openServerTime = "12:00:00";
            _btnText = "OK";

            _Json2NoticeFile(jsonData);
        }

        /// <summary>
        /// When the JSON is an object, all eight fields are overwritten, including the
        /// placeholders. A key that is absent from the JSON therefore replaces its placeholder with
        /// whatever GetStringEx or GetBoolEx yields for a missing key.
        /// </summary>
        private void _Json2NoticeFile(string jsonData)
        {
            Dictionary<string,object> t_jsonObject = JsonTools.Deserialize(jsonData) as Dictionary<string,object>;
            if(t_jsonObject != null)
            {
               
                _showNotice = t_jsonObject.GetBoolEx(NoticeFile.ConfigNode.showNotice);
                    _noticeTitle = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.noticeTitle);
                    _noticeText = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.noticeText);
                    _noticeTail = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.noticeTail);
                    _openServerDate = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.openServerDate);
                    _openServerTime = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.openServerTime);
                    _btnText = t_jsonObject.GetStringEx(NoticeFile.ConfigNode.btnText);
                    _killApp = t_jsonObject.GetBoolEx(NoticeFile.ConfigNode.killApp);

            }
        }
        /// <summary>
        /// Reads no instance state. A missing notice_config_path key in the index throws
        /// KeyNotFoundException, and File.CreateText truncates any existing file at pathname before
        /// the copy is written.
        /// </summary>
        public void WriteTo(string pathname)
        {
            string path = os.path.join(PathTools.EditorResourceRoot, NoticeFile.ConfigNode.jsonI18N);
            if (File.Exists(path))
            {
                string json = File.ReadAllText(path);
                Dictionary<string, object> j_i18n = JsonTools.Deserialize(json) as Dictionary<string, object>;
                path = os.path.join(PathTools.EditorResourceRoot, j_i18n[NoticeFile.ConfigNode.noticePath].ToString());
                if (File.Exists(path))
                {
                    json = File.ReadAllText(path);
                    using (StreamWriter sw = File.CreateText(pathname))
                    {
                        sw.Write(json);
                    }
                }
            }

        }

        public bool ShowNotice
        {
            get {return _showNotice;}
        }
        
        public string NoticeTitle
        {
            get {return _noticeTitle;}
        }

        public string NoticeText
        {
            get {return _noticeText;}
        }

        public string NoticeTail
        {
            get {return _noticeTail;}
        }

        public string OpenServerDate
        {
            get {return _openServerDate;}
        }

        public string OpenServerTime
        {
            get {return _openServerTime;}
        }

        public string BtnText
        {
            get {return _btnText;}
        }
        public bool KillApp
        {
            get{return _killApp;}
        }
        
    }
}
