// Stand-in for the Wwise Unity integration: the sound engine's static API. There is no sound device:
// the engine keeps the state a caller can observe (packages, banks, game objects, ids) and plays nothing.
using System.Collections.Generic;
using UnityEngine;

public static class AkSoundEngine
{
    public const int AK_DEFAULT_POOL_ID = -1;

    // 2016.1, build 0, bank version 0: read as major << 16 | minor and subminor << 16 | bank version.
    const uint MajorMinorVersion = (2016u << 16) | 1u;
    const uint SubminorBuildVersion = 0u;
    const uint AK_INVALID_PLAYING_ID = 0;

    static bool _initialized;
    static bool _suspended;
    static string _language;
    static readonly List<string> _basePaths = new List<string>();
    static readonly Dictionary<uint, string> _packages = new Dictionary<uint, string>();
    static readonly HashSet<uint> _banks = new HashSet<uint>();
    static readonly Dictionary<GameObject, string> _gameObjects = new Dictionary<GameObject, string>();
    static readonly Dictionary<uint, KeyValuePair<string, GameObject>> _playing = new Dictionary<uint, KeyValuePair<string, GameObject>>();
    static uint _nextPackageId = 1;
    static uint _nextPlayingId = 1;

    /// <summary>
    /// Returns a fixed value, where Wwise reports the version of the engine it actually links.
    /// </summary>
    public static uint GetMajorMinorVersion() => MajorMinorVersion;

    public static uint GetSubminorBuildVersion() => SubminorBuildVersion;

    /// <summary>
    /// This and the next three leave the settings object as given, where Wwise fills it with its
    /// default values.
    /// </summary>
    public static void GetDefaultDeviceSettings(AkDeviceSettings settings)
    {
    }

    public static void GetDefaultInitSettings(AkInitSettings settings)
    {
    }

    public static void GetDefaultPlatformInitSettings(AkPlatformInitSettings settings)
    {
    }

    public static void GetDefaultMusicSettings(AkMusicSettings settings)
    {
    }

    public static AKRESULT Init(AkMemSettings memSettings, AkStreamMgrSettings stmSettings, AkDeviceSettings deviceSettings,
        AkInitSettings initSettings, AkPlatformInitSettings platformSettings, AkMusicSettings musicSettings)
    {
        if (memSettings == null || stmSettings == null || deviceSettings == null || initSettings == null || platformSettings == null || musicSettings == null)
        {
            return AKRESULT.AK_Fail;
        }
        _initialized = true;
        _suspended = false;
        return AKRESULT.AK_Success;
    }

    public static void Term()
    {
        _initialized = false;
        _basePaths.Clear();
        _packages.Clear();
        _banks.Clear();
        _gameObjects.Clear();
        _playing.Clear();
    }

    /// <summary>
    /// Does nothing here; in Wwise this call processes and renders the frame's audio.
    /// </summary>
    public static void RenderAudio()
    {
    }

    public static void Suspend()
    {
        _suspended = true;
    }

    public static void WakeupFromSuspend()
    {
        _suspended = false;
    }

    public static AKRESULT SetBasePath(string basePath)
    {
        if (!_initialized || string.IsNullOrEmpty(basePath))
        {
            return AKRESULT.AK_Fail;
        }
        _basePaths.Clear();
        _basePaths.Add(basePath);
        return AKRESULT.AK_Success;
    }

    public static AKRESULT AddBasePath(string basePath)
    {
        if (!_initialized || string.IsNullOrEmpty(basePath))
        {
            return AKRESULT.AK_Fail;
        }
        _basePaths.Add(basePath);
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetCurrentLanguage(string language)
    {
        _language = language;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT LoadFilePackage(string fileName, out uint packageId)
    {
        packageId = 0;
        if (!_initialized || string.IsNullOrEmpty(fileName))
        {
            return AKRESULT.AK_Fail;
        }
        // No file is opened, so any nonempty name succeeds, where Wwise fails on a package it
        // cannot open.
        packageId = _nextPackageId++;
        _packages[packageId] = fileName;
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnloadFilePackage(uint packageId)
    {
        return _packages.Remove(packageId) ? AKRESULT.AK_Success : AKRESULT.AK_IDNotFound;
    }

    public static AKRESULT UnloadAllFilePackages()
    {
        _packages.Clear();
        return AKRESULT.AK_Success;
    }

    /// <summary>A bank's id is the hash of its name, as the engine computes it (32-bit FNV-1 of the lower-case name).</summary>
    public static AKRESULT LoadBank(string bankName, int memPoolId, out uint bankId)
    {
        bankId = 0;
        if (!_initialized || string.IsNullOrEmpty(bankName))
        {
            return AKRESULT.AK_Fail;
        }
        // The pool id is ignored and no bank file is read, so any nonempty name loads, where Wwise
        // fails when the bank file is missing.
        uint hash = 2166136261;
        foreach (byte b in System.Text.Encoding.UTF8.GetBytes(bankName.ToLowerInvariant()))
        {
            hash *= 16777619;
            hash ^= b;
        }
        bankId = hash;
        _banks.Add(bankId);
        return AKRESULT.AK_Success;
    }

    internal static AKRESULT UnloadBank(uint bankId)
    {
        return _banks.Remove(bankId) ? AKRESULT.AK_Success : AKRESULT.AK_IDNotFound;
    }

    public static AKRESULT RegisterGameObj(GameObject gameObject, string name)
    {
        if (!_initialized || gameObject == null)
        {
            return AKRESULT.AK_Fail;
        }
        _gameObjects[gameObject] = name;
        return AKRESULT.AK_Success;
    }

    /// <summary>Stops what plays on the object, as the engine does for an unregistered object.</summary>
    public static AKRESULT UnregisterGameObj(GameObject gameObject)
    {
        StopAll(gameObject);
        return gameObject != null && _gameObjects.Remove(gameObject) ? AKRESULT.AK_Success : AKRESULT.AK_Fail;
    }

    /// <summary>
    /// The coordinates are ignored and only registration is checked, where Wwise moves the object's
    /// sound.
    /// </summary>
    public static AKRESULT SetObjectPosition(GameObject gameObject, float posX, float posY, float posZ, float dirX, float dirY, float dirZ)
    {
        return gameObject != null && _gameObjects.ContainsKey(gameObject) ? AKRESULT.AK_Success : AKRESULT.AK_IDNotFound;
    }

    public static AKRESULT SetListenerPosition(float frontX, float frontY, float frontZ, float topX, float topY, float topZ,
        float posX, float posY, float posZ, uint listenerIndex) => Running();

    /// <summary>Returns the playing id of the event, or 0 when the engine is not running or no bank is
    /// loaded (events are known only through loaded banks). The event plays until stopped.</summary>
    public static uint PostEvent(string eventName, GameObject gameObject)
    {
        if (!_initialized || string.IsNullOrEmpty(eventName) || _banks.Count == 0)
        {
            return AK_INVALID_PLAYING_ID;
        }
        _playing[_nextPlayingId] = new KeyValuePair<string, GameObject>(eventName, gameObject);
        return _nextPlayingId++;
    }

    /// <summary>The events playing on the object, for tests to observe.</summary>
    internal static List<string> PlayingEvents(GameObject gameObject)
    {
        List<string> events = new List<string>();
        foreach (KeyValuePair<string, GameObject> playing in _playing.Values)
        {
            if (playing.Value == gameObject)
            {
                events.Add(playing.Key);
            }
        }
        return events;
    }

    public static AKRESULT PostTrigger(string trigger, GameObject gameObject) => Running();

    public static void StopAll()
    {
        _playing.Clear();
    }

    public static void StopAll(GameObject gameObject)
    {
        foreach (uint id in new List<uint>(_playing.Keys))
        {
            if (_playing[id].Value == gameObject)
            {
                _playing.Remove(id);
            }
        }
    }

    /// <summary>
    /// These only report whether Init has run, where Wwise applies the value to the named
    /// parameter, switch or state.
    /// </summary>
    public static AKRESULT SetRTPCValue(string rtpcName, float value) => Running();

    public static AKRESULT SetRTPCValue(string rtpcName, float value, GameObject gameObject) => Running();

    public static AKRESULT ResetRTPCValue(string rtpcName, GameObject gameObject) => Running();

    public static AKRESULT SetSwitch(string switchGroup, string switchState, GameObject gameObject) => Running();

    public static AKRESULT SetState(string stateGroup, string state) => Running();

    static AKRESULT Running() => _initialized ? AKRESULT.AK_Success : AKRESULT.AK_Fail;
}
