/*
 * Holds one shared config object and reads typed values out of loosely typed dictionaries.
 * ConfigFileTools builds the ConfigFile from UTF-8 bytes, or lazily creates an empty one on first
 * read, and gives the URL to fetch it with a seconds timestamp appended. ConfigFileToolsEx reads
 * the notice and server-list URL lists from that shared instance and keeps a static index into
 * each list. Callers read the current URL and call the matching Change method to move to the next
 * entry, which wraps back to the first. The extension methods return a fixed default when the key,
 * the dictionary or the entry is missing.
 */
using System;
using System.Collections.Generic;
using Client;
using Unique;

namespace Unique
{
    /// <summary>
    /// 配置文件工具类
    /// </summary>
    [Lua.Wrappable]
    public class ConfigFileTools
    {
        /// <summary>
        /// Nothing in this class reads or changes this flag except the
        /// auditTypeInitedFromGameServer property.
        /// </summary>
        bool _auditTypeInitedFromGameServer = false;
        ConfigFile _configFile;
        string _txtName;
		/// <summary>
		/// Created once by the static constructor and returned by Instance, so every caller shares
		/// the same ConfigFile.
		/// </summary>
		static ConfigFileTools _configFileTools;
        //构造函数
        public ConfigFileTools()
        {
            _txtName = "ConfigFile" + ".txt";
        }

        static ConfigFileTools()
        {
            _configFileTools = new ConfigFileTools();
        }

        public static ConfigFileTools Instance
        {
            get { return _configFileTools; }
        }

        //属性信息
        public ConfigFile ConfigFile
        {
            get 
            {
                // Before CreateConfigFile succeeds, readers get an empty ConfigFile built with no
                // text, so this getter never returns null.
                if (_configFile == null)
                {
			        _configFile = new ConfigFile();
                }
                return _configFile; 
            }
        }

        public void CreateConfigFile(byte[] bytes)
        {
            // Replaces any earlier ConfigFile, including the lazy empty one; on null bytes it only
            // logs and keeps the previous instance.
            if (bytes != null)
            {
                string jsonString = bytes.ToUtf8Ex();
                _configFile = new ConfigFile(jsonString);
            }
            else
            {
                Console.Error.WriteLine("配置文件读取为空!");
            }
        }

        public string ConfigFileUrl
        {
            get
            {
                // Seconds since 1970, measured from local time rather than UTC; Math.Ceiling
                // rounds up, so 12.3 s gives 13, and the URL changes once per second.
                double unix_time = (DateTime.Now - DateTime.Parse("1970-01-01 00:00:00")).TotalSeconds;
                int secondsnow = (int)Math.Ceiling(unix_time);
                return String.Format("{0}?timestamp={1}", DownloadUtility.GetProductUrl2(_txtName), secondsnow);
            }
        }

        public bool auditTypeInitedFromGameServer
        {
            get { return _auditTypeInitedFromGameServer; }
            set { _auditTypeInitedFromGameServer = value; }
        }
    }




    public static class ConfigFileToolsEx
    {
        /// <summary>
        /// Index into NoticePaths shared by all callers; it persists between calls and goes back to
        /// 0 only when ChangeNoticeFileUrl wraps it.
        /// </summary>
        private static int _notice_index = 0;
        public static string GetNoticeFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var noticePaths = conf_file.NoticePaths;
                // An entry shorter than 10 characters counts as absent and gives an empty string,
                // as does an index past the end of the list.
                if (noticePaths != null && noticePaths.Count > _notice_index && noticePaths[_notice_index].Length >= 10)
                {
                    return noticePaths[_notice_index];
                }
            }
            return string.Empty;
        }
        public static void ChangeNoticeFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var noticePaths = conf_file.NoticePaths;
                // Advances, then wraps: with 3 paths and index 2 the index becomes 3, which is not
                // below Count, so it resets to 0; a null list also resets it.
                _notice_index++;
                if (noticePaths == null || _notice_index >= noticePaths.Count)
                {
                    _notice_index = 0;
                }
            }
        }

        /// <summary>
        /// The same rotating scheme as _notice_index, applied to ServerListPaths.
        /// </summary>
        private static int _svlist_index = 0;

        public static string GetServerListFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var serverListPaths = conf_file.ServerListPaths;
                if (serverListPaths != null && serverListPaths.Count > _svlist_index && serverListPaths[_svlist_index].Length >= 10)
                {
                    return serverListPaths[_svlist_index];
                }
            }
            return string.Empty;
        }
        public static void ChangeServerListFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var serverListPaths = conf_file.ServerListPaths;
                _svlist_index++;
                if (serverListPaths == null || _svlist_index >= serverListPaths.Count)
                {
                    _svlist_index = 0;
                }
            }
        }

    }

    public static class ConfigFilesExtendedMethod
    {
        public static string GetStringEx(this Dictionary<string, object> obj, string key)
        {
            // Each Get*Ex method returns its own default when the key or dictionary is null or the
            // key is missing: empty string here, _default for floats, false for bools, -1 for ints
            // and null for lists.
            var value = string.Empty;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        value = src.ToString();
                    }
                }
            }

            return value;
        }

        public static float GetFloatEx(this Dictionary<string, object> obj, string key, float _default = 0)
        {
            object src = null;
            var value = _default;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        // Convert throws when the stored value can't become a float, for example a
                        // non-numeric string; a stored null gives 0.
                        value = Convert.ToSingle(src);
                    }
                }
            }

            return value;
        }


        public static bool GetBoolEx(this Dictionary<string, object> obj, string key)
        {
            var value = false;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        value = Convert.ToBoolean(src);
                    }
                }
            }

            return value;
        }

        public static int GetInt32Ex(this Dictionary<string, object> obj, string key)
        {
            // -1 is also the missing-key result, so a stored -1 can't be told apart from an absent
            // key.
            var value = -1;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        value = Convert.ToInt32(src);
                    }
                }
            }

            return value;
        }

        public static List<object> GetListEx(this Dictionary<string, object> obj, string key)
        {
            List<object> value = null;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        // Also yields null when the stored value is some other type, not only when
                        // the key is missing.
                        value = src as List<object>;
                    }
                }
            }

            return value;
        }

    }
}
