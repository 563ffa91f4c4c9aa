/*
 * Wraps a local and a cloud user-config store. Every save and delete goes to both stores, while
 * loads read only the local store and fall back to the caller's default when it is null or not yet
 * initialised. SaveIfChanged flushes each store whose modified flag is set. CloudUserConfigManager
 * is an implementation whose operations do nothing; it always reports itself as not initialised
 * and keeps only its modified flag.
 */
using Unique.UserConfig;

namespace Client.UserConfig
{
    public class ClientUserConfigManager
    {
        public ClientUserConfigManager(IUserConfigManamger local, IUserConfigManamger cloud)
        {
            _local = local;
            _cloud = cloud;
        }

        public void Tick(float deltaTime)
        {
        }

        public void SaveIfChanged()
        {
            // The flag is cleared before SaveImmediately, so a store flushes again only after
            // IsModify is set to true once more.
            if (_local.IsModify)
            {
                _local.IsModify = false;
                _local.SaveImmediately();
            }

            if (_cloud.IsModify)
            {
                _cloud.IsModify = false;
                _cloud.SaveImmediately();
            }
        }

        /// <summary>
        /// _SaveValue skips null stores, so either store may be null here.
        /// </summary>
        public void SaveValue(string key, float value)
        {
            _SaveValue(_local, key, value);
            _SaveValue(_cloud, key, value);
        }

        public void SaveValue(string key, string value)
        {
            _SaveValue(_local, key, value);
            _SaveValue(_cloud, key, value);
        }

        public void SaveValue(string key, int value)
        {
            _SaveValue(_local, key, value);
            _SaveValue(_cloud, key, value);
        }

        public float LoadValue(string key, float defaultValue)
        {
            // ret starts as the default and is overwritten only when the local store is usable;
            // the cloud store is never read. For example, with the local store not initialised,
            // LoadValue("k", 5) returns 5.
            float ret = defaultValue;
            _LoadValue(_local, key, ref ret);
            return ret;
        }

        public string LoadValue(string key, string defaultValue)
        {
            string ret = defaultValue;
            _LoadValue(_local, key, ref ret);
            return ret;
        }

        public int LoadValue(string key, int defaultValue)
        {
            int ret = defaultValue;
            _LoadValue(_local, key, ref ret);
            return ret;
        }

        public void DeleteValue(string key)
        {
            _DeleteValue(key);
        }

        private static void _SaveValue(IUserConfigManamger config, string key, float value)
        {
            if (config != null)
            {
                config.SaveValue(key, value);
            }
        }

        private static void _SaveValue(IUserConfigManamger config, string key, string value)
        {
            if (config != null)
            {
                config.SaveValue(key, value);
            }
        }

        private static void _SaveValue(IUserConfigManamger config, string key, int value)
        {
            if (config != null)
            {
                config.SaveValue(key, value);
            }
        }

        /// <summary>
        /// Returns true when the store was consulted. ret holds the default on entry and is passed
        /// to the store's LoadValue as its default.
        /// </summary>
        private static bool _LoadValue(IUserConfigManamger config, string key, ref float ret)
        {
            if (config != null && config.IsInited)
            {
                ret = config.LoadValue(key, ret);
                return true;
            }
            return false;
        }

        private static bool _LoadValue(IUserConfigManamger config, string key, ref string ret)
        {
            if (config != null && config.IsInited)
            {
                ret = config.LoadValue(key, ret);
                return true;
            }
            return false;
        }

        private static bool _LoadValue(IUserConfigManamger config, string key, ref int ret)
        {
            if (config != null && config.IsInited)
            {
                ret = config.LoadValue(key, ret);
                return true;
            }
            return false;
        }

        private void _DeleteValue(string key)
        {
            if (_local != null)
            {
                _local.DeleteValue(key);
            }
            if(_cloud != null)
            {
                _cloud.DeleteValue(key);
            }
        }

        private IUserConfigManamger _local;
        private IUserConfigManamger _cloud;
    }

    /// <summary>
    /// Every save, delete and flush here is empty. Because IsInited is always false, _LoadValue
    /// never calls these LoadValue methods, so their fixed 0 or empty results never replace a
    /// caller's default.
    /// </summary>
    public class CloudUserConfigManager : IUserConfigManamger
    {
        public CloudUserConfigManager()
        {
        }

        public void SaveValue(string key, float value)
        {
        }

        public void SaveValue(string key, string valuee)
        {
        }

        public void SaveValue(string key, int value)
        {
        }

        public float LoadValue(string key, float defaultValue)
        {
            return 0f;
        }

        public string LoadValue(string key, string defaultValue)
        {
            return string.Empty;
        }

        public int LoadValue(string key, int defaultValue)
        {
            return 0;
        }

        public void DeleteValue(string key)
        {
        }

        public void SaveImmediately()
        {
        }

        public bool IsInited
        {
            get { return false; }
        }

        /// <summary>
        /// Only stored here; nothing in this class sets it to true, so SaveIfChanged skips this
        /// store unless outside code sets it.
        /// </summary>
        public bool IsModify
        {
            get
            {
                return bModify;
            }
            set
            {
                bModify = value;
            }
        }

        private bool bModify = false;
    }
}
