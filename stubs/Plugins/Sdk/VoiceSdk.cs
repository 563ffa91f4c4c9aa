// Stand-in for the voice plug-ins' Java classes: the voice message SDK ("Common") and the speech
// translator. Neither service is on this machine: they never report inited, so the client's voice
// stays unready and nothing is recorded, uploaded, played or translated.
public static class VoiceSdk
{
    const string NoService = "voice service not available";

    public static void InitEx(string appId, string appSecret, string definitionUrl, string deviceId, string folder) { }
    public static string GetLastError() { return NoService; }
    public static int IsInited() { return 0; }
    public static int IsPrepared() { return -1; }
    public static int IsRecorded() { return -1; }
    public static int IsUploaded() { return -1; }
    public static int IsDownloaded() { return -1; }
    public static int IsPlayFinished() { return -1; }
    public static void StartRecord(string name, string rawName) { }
    public static void StopRecord() { }
    public static void UploadVoice(string name) { }
    public static string GetLastUploadedVoiceUrl() { return string.Empty; }
    public static void DownloadVoice(string url, string saveName) { }
    public static void StartPlayback(string name) { }
    public static void StopPlayback() { }
}

public static class VoiceTranslator
{
    public static void InitVoiceTranslator(string dataPath, string folder) { }
    public static string GetLastError() { return VoiceSdk.GetLastError(); }
    public static int IsInited() { return 0; }
    public static int IsTranslated() { return -1; }
    public static void StartTranslate(string rawName, string sampleRate, string server, string parameters) { }
    public static string GetTranslateResult() { return string.Empty; }
}
