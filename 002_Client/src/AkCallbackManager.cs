/// <summary>
/// Callback flag bits, plus a message struct pairing a callback type with its sender GameObject and
/// an untyped payload.
/// </summary>
public enum AkUnsupportedCallbackType
{
    AK_SpeakerVolumeMatrix = 1 << 4,
    AK_MusicSyncAll = 0x7F00,
    AK_EnableGetSourcePlayPosition = 1 << 20,
    AK_EnableGetMusicPlayPosition = 1 << 21,
    AK_EnableGetSourceStreamBuffering = 1 << 22,
    AK_Monitoring = 1 << 29,
    AK_Bank = 1 << 30,
    /// <summary>
    /// (1 &lt;&lt; 20) - 1 sets bits 0 through 19, so this mask covers every bit below
    /// EnableGetSourcePlayPosition.
    /// </summary>
    AK_CallbackBits = (1 << 20) - 1,
    AK_AudioInterruption = AK_Monitoring | (1 << 25)
}
public struct AkEventCallbackMsg
{
    public AkCallbackType type;
    public UnityEngine.GameObject sender;
    public object info;
}
