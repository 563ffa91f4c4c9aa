/*
 * Bridges an iOS native plugin's log output into managed code. A lazily created singleton
 * component registers three static callbacks with the native side in Initialize. Each callback
 * tags the message with a LogType and forwards it to the single Action stored by
 * RegisterDelegateLog. That handler is static state, so Terminate does not clear it. EnableLog
 * only switches native logging on or off, and Initialize must run before any callbacks can arrive.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class RalneRiaMovieTextureObjectiveCProxy : MonoBehaviour
{
    #region Delegate registers functions.
    /// <summary>
    /// Only one handler is held, and each RegisterDelegateLog call replaces the previous one; it is
    /// static so native callbacks can reach it without an instance.
    /// </summary>
    private static Action<LogType, string> _delegateOnLog;
    #endregion // Delegate registers functions.


    #region Singleton pattern implementation
    private static RalneRiaMovieTextureObjectiveCProxy _instance;

    /// <summary>
    /// Gets the single instance of the plugin.
    /// </summary>
    /// <returns>The instance.</returns>
    public static RalneRiaMovieTextureObjectiveCProxy Instance()
    {
        // first call create a manager instance
        if (null == _instance)
        {
            // Reuses a component already present in the scene before creating a new one.
            _instance = FindObjectOfType(typeof(RalneRiaMovieTextureObjectiveCProxy)) as RalneRiaMovieTextureObjectiveCProxy;
            if (null == _instance)
            {
                GameObject plugin = new GameObject("RalneRiaMovieTextureObjectiveCProxy");
                // Keeps the created object alive across scene loads.
                DontDestroyOnLoad(plugin);
                _instance = plugin.AddComponent<RalneRiaMovieTextureObjectiveCProxy>();
            }
        }

        // return instance
        return _instance;
    }
    #endregion // Singleton pattern implementation

    
    #region External native plugin functions
    // Objective-C native iOS exposed functions.
    [DllImport("__Internal")]
    private static extern void UORegisterLogDelegates(DelegateOnLog delegateLog_, DelegateOnLog delegateWarning_, DelegateOnLog delegateError_);

    [DllImport("__Internal")]
    private static extern void UOEnableLog(bool enable_);
    #endregion // External native plugin functions
    

    #region Plugin lifecycle management
    
    /// <summary>
    /// Registers the native log, warning and error callbacks.
    /// </summary>
    public void Initialize()
    {
        // Static methods are passed because the native side calls back through function pointers,
        // and the MonoPInvokeCallback attribute on each lets this work under AOT compilation.
        UORegisterLogDelegates(_HandleOnLog, _HandleOnWarning, _HandleOnError);
    }


    /// <summary>
    /// Terminate this instance.
    /// </summary>
    public void Terminate()
    {
        DestroyObject(this.gameObject);
        // Clearing the reference makes the next Instance() call search or create again; the static
        // log handler stays set.
        _instance = null;
    }
    #endregion // Plugin lifecycle management
    
    
    #region Callback Response Handlers
    [AOT.MonoPInvokeCallback(typeof(DelegateOnLog))]
    private static void _HandleOnLog(string log_)
    {
        // With no handler registered, native messages are dropped.
        if (_delegateOnLog != null) {
            _delegateOnLog(LogType.Log, log_);
        }
    }
    
    [AOT.MonoPInvokeCallback(typeof(DelegateOnLog))]
    private static void _HandleOnWarning(string log_)
    {
        if (_delegateOnLog != null) {
            _delegateOnLog(LogType.Warning, log_);
        }
    }
    
    [AOT.MonoPInvokeCallback(typeof(DelegateOnLog))]
    private static void _HandleOnError(string log_)
    {
        if (_delegateOnLog != null) {
            _delegateOnLog(LogType.Error, log_);
        }
    }
    #endregion // Callback Response Handlers

    #region Native responses management
    /// <summary>
    /// Signature shared by all three native callbacks, which take a single string message.
    /// </summary>
    private delegate void DelegateOnLog(string log_);
    #endregion // Native responses management

    
    #region Delegate registers to main plugin
    /// <summary>
    /// Registers the delegate log call.
    /// </summary>
    /// <param name="delegateOnLog_">Delegate on log.</param>
    public void RegisterDelegateLog(Action<LogType, string> delegateOnLog_)
    {
        // Passing null stops forwarding without unregistering the native callbacks.
        _delegateOnLog = delegateOnLog_;
    }
    #endregion // Delegate registers to main plugin
    
    
    #region Log management
    /// <summary>
    /// Enables the logging.
    /// </summary>
    /// <param name="enable_">If set to <c>true</c> enable_.</param>
    public void EnableLog(bool enable_)
    {
        // The managed handler stays registered whatever the flag.
        UOEnableLog(enable_);
    }
    #endregion // Log management
}
