/*
 * Holds a global on/off switch and an optional log sink for the movie-texture code. While the
 * switch is off, every call does nothing. While it is on, messages go to the registered delegate
 * or, if none is registered, to Unity's console at the matching level. EnableLog sets the switch
 * and forwards the same value to the Facade.
 */
using UnityEngine;
using System;

namespace RalneRia.MovieTexture
{
    public static class DLog
    {
        /// <summary>
        /// Off by default, so nothing is logged until EnableLog(true) is called.
        /// </summary>
        private static bool _enableLog = false;
        private static Action<LogType, string> _delegateLog = null;

        public static bool enableLog { get { return _enableLog; } }

        /// <summary>
        /// Maps a LogType onto the three level methods. Error, Assert, Exception and any other type
        /// are all sent as errors.
        /// </summary>
        internal static void Log(LogType logType_, string log_)
        {
            if (_enableLog)
            {
                switch (logType_)
                {
                    case LogType.Log:
                        Log(log_);
                        break;
                    case LogType.Warning:
                        Warning(log_);
                        break;
                    default:
                        Error(log_);
                        break;
                }
            }
        }

        internal static void Log(string log_)
        {
            if (_enableLog)
            {
                if (null != _delegateLog)
                {
                    _delegateLog(LogType.Log, log_);
                }
                else
                {
                    Debug.Log(log_);
                }
            }
        }

        internal static void Warning(string log_)
        {
            if (_enableLog)
            {
                if (null != _delegateLog)
                {
                    _delegateLog(LogType.Warning, log_);
                }
                else
                {
                    Debug.LogWarning(log_);
                }
            }
        }

        internal static void Error(string log_)
        {
            if (_enableLog)
            {
                if (null != _delegateLog)
                {
                    _delegateLog(LogType.Error, log_);
                }
                else
                {
                    Debug.LogError(log_);
                }
            }
        }

        /// <summary>
        /// For both unity layer and native layer
        /// </summary>
        /// <param name="enable_"></param>
        public static void EnableLog(bool enable_)
        {
            _enableLog = enable_;
            RalneRia.MovieTexture.Facade.Instance().EnableNativeLog(enable_);
        }

        /// <summary>
        /// Replaces any earlier sink. Passing null restores output to Unity's Debug methods.
        /// </summary>
        public static void RegisterDelegateLog(Action<LogType, string> delegateLog_)
        {
            _delegateLog = delegateLog_;
        }
    }
}
