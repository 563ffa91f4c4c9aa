/*
 * Singleton facade, exposed to Lua, for screen recording and live broadcast. Every member forwards
 * to a ScreenRecorderImpl. Because impl is always the base class, every query returns false and
 * the live calls do nothing. Init and Update are empty.
 */
using UnityEngine;
using Lua;

[Lua.Wrappable]
public class ScreenRecorder
{
    private ScreenRecorderImpl impl;
    /// <summary>
    /// This is a writable public field, set by the static constructor before first use.
    /// </summary>
    public static ScreenRecorder Instance;

    /// <summary>
    /// The constructor is public, so other instances can exist beside Instance, each with its own
    /// impl.
    /// </summary>
    public ScreenRecorder()
    {
        impl = new ScreenRecorderImpl();
    }

    public void Init()
    {

    }

    public void Update()
    {

    }

    public bool Start(bool enableMicrophone)
    {
        return impl.Start(enableMicrophone);
    }

    public bool Stop()
    {
        return impl.Stop();
    }

    public bool Discard()
    {
        return impl.Discard();
    }

    public bool Preview()
    {
        return impl.Preview();
    }

    public bool isAvailable
    {
        get
        {
            return impl.isAvailable;
        }
    }

    public bool isRecording
    {
        get
        {
            return impl.isRecording;
        }
    }

    public bool recordingAvailable
    {
        get
        {
            return impl.recordingAvailable;
        }
    }

    public void StartLive()
    {
        impl.StartLiveBroadcast();
    }

    public void StopLive()
    {
        impl.StopLiveBroadcast();
    }

    public bool isLiveAvailable
    {
        get
        {
            return impl.isLiveAvailable;
        }
    }

    public bool isWindowShowing
    {
        get
        {
            return impl.isWindowShowing;
        }
    }

    /// <summary>
    /// Runs once before the first access to the type, so Instance is set before any caller reads
    /// it.
    /// </summary>
    static ScreenRecorder()
    {
        Instance = new ScreenRecorder();
    }
}
