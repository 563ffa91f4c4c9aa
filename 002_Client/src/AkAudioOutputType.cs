/// <summary>
/// Output-type values, each its own bit; NumOutputs is simply the next bit, 32.
/// </summary>
public enum AkAudioOutputType
{
    AkOutput_Dummy = 4,
    AkOutput_MergeToMain = 8,
    AkOutput_Main = 16,
    AkOutput_NumOutputs = 32
}
