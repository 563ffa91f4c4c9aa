using System;
using UnityEngine;

using RalneRia.MovieTexture;

/// <summary>
/// The C# end of the movie plug-in's Java side: holds the Java player object and receives its
/// answers, which Java sends by name to this object's GameObject. On a device without the Java
/// side the object stays null, and the player skips every command.
/// </summary>
public class RalneRiaMovieTextureJavaProxy : MonoBehaviour
{
    private static RalneRiaMovieTextureJavaProxy _instance;

    private IJavaObject _javaObject;
    private Action<string> _delegateOnResponse;
    private Action<LogType, string> _delegateOnLog;
    private bool _enableLog;

    public static RalneRiaMovieTextureJavaProxy Instance()
    {
        if (null == _instance)
        {
            _instance = FindObjectOfType(typeof(RalneRiaMovieTextureJavaProxy)) as RalneRiaMovieTextureJavaProxy;
            if (null == _instance)
            {
                GameObject plugin = new GameObject("RalneRiaMovieTextureJavaProxy");
                DontDestroyOnLoad(plugin);
                _instance = plugin.AddComponent<RalneRiaMovieTextureJavaProxy>();
            }
        }
        return _instance;
    }

    public IJavaObject javaObject
    {
        get { return _javaObject; }
    }

    /// <summary>
    /// Creates the Java player, telling it the name of the object to answer to.
    /// </summary>
    public void Initialize(IJavaObject javaObject_, string className_, Action<string> delegateOnResponse_)
    {
        _delegateOnResponse = delegateOnResponse_;
        try
        {
            javaObject_.Initialize(className_, gameObject.name);
            _javaObject = javaObject_;
        }
        catch (AndroidJavaException exception)
        {
            Debug.LogWarning("RalneRiaMovieTextureJavaProxy.Initialize: " + exception.Message);
        }
    }

    public void Terminate()
    {
        if (null != _javaObject)
        {
            _javaObject.Dispose();
            _javaObject = null;
        }
        Destroy(gameObject);
        _instance = null;
    }

    public void RegisterDelegateLog(Action<LogType, string> delegateOnLog_)
    {
        _delegateOnLog = delegateOnLog_;
    }

    public void EnableLog(bool enable_)
    {
        _enableLog = enable_;
    }

    /// <summary>
    /// Called by name from Java with a JSON answer.
    /// </summary>
    private void _HandleOnResponse(string jsonString_)
    {
        if (null != _delegateOnResponse)
        {
            _delegateOnResponse(jsonString_);
        }
    }

    /// <summary>
    /// Called by name from Java with a log line; dropped while native logging is off.
    /// </summary>
    private void _HandleOnLog(string log_)
    {
        if (_enableLog && null != _delegateOnLog)
        {
            _delegateOnLog(LogType.Log, log_);
        }
    }
}
