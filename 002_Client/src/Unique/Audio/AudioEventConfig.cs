/*
 * Resolves audio event names through a Lua config table. Init looks up the table and its GetEvent
 * function once, and GetEvent later calls that function with a key. Init must run before GetEvent,
 * otherwise every lookup returns an empty string.
 */
using System;
using Lua;
using LuaInterface;

namespace Unique.Audio
{
    public static class AudioEventConfig
    {
        private static LuaTable _eventConfig;
        private static LuaFunction _eventGetFunction;

        public static void Init()
        {
            _eventConfig = LuaManager.Instance.GetLuaTable(LuaDefine.AUDIO_EVENT_CONFIG);
            if (_eventConfig != null)
            {
                _eventGetFunction = _eventConfig["GetEvent"] as LuaFunction;
                if (_eventGetFunction == null)
                {
                    global::Console.Error.WriteLine("AudioEventConfig.Init method GetEvent is not found");
                }
            }
        }

        public static string GetEvent(string key)
        {
            if (_eventGetFunction != null && !string.IsNullOrEmpty(key))
            {
                // A null or empty key, or an unresolved GetEvent function, gives string.Empty.
                // GetString also receives string.Empty as its fallback argument.
                return _eventGetFunction.CallFunc(key).GetString(string.Empty);
            }

            return string.Empty;
        }

    }
}
