/*
 * Records analytics events by integer code. Statistics sends each code at most once per host role
 * and remembers that in the user config store. Codes in the multi set are sent on every call
 * instead. A send goes straight to MobclickEvent while device info is not ready. Once the Lua
 * config is loaded and the code is in _umengEventIds, it goes out as two level-prefixed codes;
 * otherwise it goes to a Lua analytics function. LoadLuaConfig fills the sets and dictionaries
 * from Lua tables, and StageStatistics maps stage ids to codes through one of them.
 */
using System;
using System.Collections.Generic;
using Client.UserConfig;
using Lua;
using LuaInterface;

namespace Client {
    [Lua.Wrappable]
    public static class DotStatistics {
        /// <summary>
        /// Also serves as the default passed to LoadValue, so a key that was never saved reads as
        /// unsent.
        /// </summary>
        static readonly int _UNSAVED_VALUE = 0;
        static readonly int _SAVED_VALUE = 1;
        
        static readonly string _DEFAULT_EVENT_POINT = "dot_point_default";

        /// <summary>
        /// Enables the level-prefixed path in _Statistics. It is set only after all four loads have
        /// run.
        /// </summary>
        static bool _luaConfigLoaded = false;
        static HashSet<int> _multiIds = new HashSet<int>();
        static HashSet<int> _umengEventIds = new HashSet<int>();
        static Dictionary<int, string> _eventDict = new Dictionary<int, string>();
        static Dictionary<int, int> _stageDict = new Dictionary<int, int>();
        
        static DotStatistics() {
            _Init();
        }

        public static void Statistics(int code) {
            if (code <= 0) {
                return;
            }
            
            // With no host player, the role part of the key is empty, giving for example
            // "DotStatistics..101". That key is shared by every send made before a host player
            // exists.
            string curEntityID = string.Empty;
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null) {
                curEntityID = playerInfo.RoleID.ToString();
            }
            string key = "DotStatistics." + curEntityID + "." + code;
            // Multi codes skip the saved-key check and call MobclickEvent directly, bypassing
            // _Statistics and its Lua path.
            if (_multiIds.Contains(code)) {
                new SystemApi().MobclickEvent(String.Empty + code);
            }
            else if (GameUserConfigManager.Instance.LoadValue(key, _UNSAVED_VALUE) == _UNSAVED_VALUE) {
                // The key is saved even when _Statistics returns early or throws, so that role and
                // code are not sent again.
                try {
                    _Statistics(code);
                }
                catch(Exception) {}
                GameUserConfigManager.Instance.SaveValue(key, _SAVED_VALUE);
            }
        }

        static void _Statistics(int code) {
            // Before device info is ready, the levels below are not read and the raw code is sent
            // as is.
            if (!GameSettings.Instance.DeviceInfoInited) {
                SystemApi systemApi = new SystemApi();
                systemApi.MobclickEvent(String.Empty + code);
                return;
            }
            if (_luaConfigLoaded && _umengEventIds.Contains(code)) {
                // Example: MemLevel 0 and GfxLevel 2 with code 101 give 1*100000000+101 =
                // 100000101 and 7*100000000+101 = 700000101. Each level becomes a leading digit in
                // front of the code.
                int memLevel = (int)GameSettings.Instance.MemLevel + 1;
                int qualityLevel = (int)GameSettings.Instance.GfxLevel + 5;
                
                // Statistics for memory device type
                int umengMemPointId = memLevel * 100000000 + code;
                
                // Statistics for quality setting
                int umengQualityPointId = qualityLevel * 100000000 + code;
                SystemApi systemApi = new SystemApi();
                systemApi.MobclickEvent(String.Empty + umengMemPointId);
                systemApi.MobclickEvent(String.Empty + umengQualityPointId);
            }
            else {
                // Without the initial Lua load the event is dropped here, and the caller still
                // marks it as sent.
                if (!Game.Instance.IsInitialLuaDone) {
                    return;
                }
                LuaFunction getFunction = Lua.LuaManager.Instance.GetLuaFunction("GlobalTable");
                LuaTable analyticsTable = getFunction.CallFunc("UIEngine.Library.Analytics").GetObject() as LuaTable;
                if (analyticsTable == null) {
                    Console.Warning.WriteLine("[Analytics] OnLoggedIn lua table doesnt exist");
                    return;
                }
                LuaFunction onLoggedInFunc = analyticsTable.GetFunction("UnityPostMsg");
                if (onLoggedInFunc != null) {
                    // The Lua side receives the code and the constant 1.
                    onLoggedInFunc.CallAction(code, _SAVED_VALUE);
                }
            }
        }

        public static void StageStatistics(int stageId) {
            int code = 0;
            // Stage ids with no mapping send nothing.
            if (_stageDict.TryGetValue(stageId, out code)) {
                Statistics(code);
            }
        }

        public static void LoadLuaConfig() {
            // One buffer is shared by the two list loads, and each clears it before filling.
            List<int> tempList = new List<int>();
            _LoadStageConfig();
            _LoadMultiConfig(tempList);
            _LoadEventConfig();
            _LoadUMengEventConfig(tempList);
            
            // Set even if a table was missing and its load returned early.
            _luaConfigLoaded = true;
        }

        static void _LoadStageConfig() {
            LuaFunction getFunction = Lua.LuaManager.Instance.GetLuaFunction("GlobalTable");
            LuaResult result = getFunction.CallFunc("UIEngine.Library.StageAnalyticsTable");
            LuaTable table = result.GetObject() as LuaTable;
            
            if (table == null) {
                Console.Warning.WriteLine("[Analytics] StageAnalyticsTable returns nil");
                return;
            }
            
            var enumerator = table.GetEnumerator();
            while (enumerator.MoveNext()) {
                object tempKey = enumerator.Key;
                object tempValue = enumerator.Value;
                // Lua numbers arrive as double, and pairs of any other types are skipped.
                // Convert.ToInt32 rounds to the nearest integer, so 3.0 becomes 3. Repeated keys
                // overwrite earlier ones.
                if (tempKey.GetType() == typeof(double) && tempValue.GetType() == typeof(double)) {
                    _stageDict[Convert.ToInt32((double)tempKey)] = Convert.ToInt32((double)tempValue);
                }
            }
        }

        static void _LoadMultiConfig(List<int> tempList) {
            LuaFunction getFunction = Lua.LuaManager.Instance.GetLuaFunction("GlobalTable");
            LuaResult result = getFunction.CallFunc("UIEngine.Library.AnalyticsMultiCodeTable");

            tempList.Clear();
            // Ids are only ever added, so calling LoadLuaConfig again merges with the earlier ids.
            result.TryGetList(tempList);
            
            foreach (var item in tempList) {
                _multiIds.Add(item);
            }
        }

        static void _LoadEventConfig() {
            LuaFunction getFunction = Lua.LuaManager.Instance.GetLuaFunction("GlobalTable");
            LuaResult result = getFunction.CallFunc("UIEngine.Library.AnalyticsTable");
            LuaTable table = result.GetObject() as LuaTable;
            if (table == null) {
                Console.Warning.WriteLine("[Analytics] AnalyticsTable returns nil");
                return;
            }
            
            var enumerator = table.GetEnumerator();
            while (enumerator.MoveNext()) {
                object tempKey = enumerator.Key;
                object tempValue = enumerator.Value;
                if (tempKey.GetType() == typeof(double) && tempValue.GetType() == typeof(string)) {
                    // Overwrites same-code entries seeded by _Init, so the Lua descriptions take
                    // precedence.
                    _eventDict[Convert.ToInt32((double)tempKey)] = Convert.ToString(tempValue);
                }
            }
        }

        static void _LoadUMengEventConfig(List<int> tempList) {
            LuaFunction getFunction = Lua.LuaManager.Instance.GetLuaFunction("GlobalTable");
            LuaResult result = getFunction.CallFunc("Game.CSV.ConstConfig.AnalyticsUMengEventCode");

            tempList.Clear();
            result.TryGetList(tempList);

            foreach (var item in tempList) {
                _umengEventIds.Add(item);
            }
        }

        static string _GetEventDesc(int code) {
            string ret = string.Empty;
            // Codes with no entry map to the default point name, the same value seeded for code 0.
            if (_eventDict.TryGetValue(code, out ret)) {
                return ret;
            }
            return _DEFAULT_EVENT_POINT;
        }

        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        static void _Log(string msg) {
        }

        static void _Init() {
            // Add throws on a repeated key. This runs once, from the static constructor, before
            // any Lua entries are merged.
            _eventDict.Add(0, _DEFAULT_EVENT_POINT);
            _eventDict.Add(101, "dot_yindaowangyie");
            _eventDict.Add(102, "dot_106782");
            _eventDict.Add(103, "dot_yindaozhucheng");
            _eventDict.Add(104, "dot_yindaocaiji");
            _eventDict.Add(105, "dot_123456");
            _eventDict.Add(106, "dot_234567");
            _eventDict.Add(107, "dot_345678");
            _eventDict.Add(108, "dot_jinru10ji");
        }
    }
}
