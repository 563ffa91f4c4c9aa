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
        bool _auditTypeInitedFromGameServer = false;
        ConfigFile _configFile;
        string _txtName;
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
                if (_configFile == null)
                {
			        _configFile = new ConfigFile();
                }
                return _configFile; 
            }
        }

        public void CreateConfigFile(byte[] bytes)
        {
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
        private static int _notice_index = 0;
        public static string GetNoticeFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var list = conf_file.NoticePaths;
                if (list != null && list.Count > _notice_index && list[_notice_index].Length >= 10)
                {
                    return list[_notice_index];
                }
            }
            return string.Empty;
        }
        public static void ChangeNoticeFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var list = conf_file.NoticePaths;
                _notice_index++;
                if (list == null || _notice_index >= list.Count)
                {
                    _notice_index = 0;
                }
            }
        }

        private static int _svlist_index = 0;

        public static string GetServerListFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var list = conf_file.ServerListPaths;
                if (list != null && list.Count > _svlist_index && list[_svlist_index].Length >= 10)
                {
                    return list[_svlist_index];
                }
            }
            return string.Empty;
        }
        public static void ChangeServerListFileUrl()
        {
            var conf_file = ConfigFileTools.Instance.ConfigFile;
            if (conf_file != null)
            {
                var list = conf_file.ServerListPaths;
                _svlist_index++;
                if (list == null || _svlist_index >= list.Count)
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
            var temp = string.Empty;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        temp = src.ToString();
                    }
                }
            }

            return temp;
        }

        public static float GetFloatEx(this Dictionary<string, object> obj, string key, float _default = 0)
        {
            object src = null;
            var temp = _default;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        temp = Convert.ToSingle(src);
                    }
                }
            }

            return temp;
        }


        public static bool GetBoolEx(this Dictionary<string, object> obj, string key)
        {
            var temp = false;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        temp = Convert.ToBoolean(src);
                    }
                }
            }

            return temp;
        }

        public static int GetInt32Ex(this Dictionary<string, object> obj, string key)
        {
            var temp = -1;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        temp = Convert.ToInt32(src);
                    }
                }
            }

            return temp;
        }

        public static List<object> GetListEx(this Dictionary<string, object> obj, string key)
        {
            List<object> temp = null;
            object src = null;
            if (key != null)
            {
                if (obj != null)
                {
                    if (obj.TryGetValue(key, out src))
                    {
                        temp = src as List<object>;
                    }
                }
            }

            return temp;
        }

    }
}
