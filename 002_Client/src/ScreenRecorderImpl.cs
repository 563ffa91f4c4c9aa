/*
 * Base screen-recorder backend in which every operation reports failure or does nothing. Each
 * member is virtual so a platform subclass can override it. ScreenRecorder creates this class
 * directly, so callers see false from every check.
 */
using UnityEngine;

public class ScreenRecorderImpl
{
    public virtual bool Start(bool enableMicrophone)
    {
        return false;
    }

    public virtual bool Stop()
    {
        return false;
    }

    public virtual bool Discard()
    {
        return false;
    }

    public virtual bool Preview()
    {
        return false;
    }

    public virtual bool isAvailable
    {
        get
        {
            return false;
        }
    }

    public virtual bool isRecording
    {
        get
        {
            return false;
        }
    }

    public virtual bool recordingAvailable
    {
        get
        {
            return false;
        }
    }

    public virtual void StartLiveBroadcast()
    {

    }

    public virtual void StopLiveBroadcast()
    {

    }

    public virtual bool isLiveAvailable
    {
        get
        {
            return false;
        }
    }

    public virtual bool isWindowShowing
    {
        get
        {
            return false;
        }
    }
}
