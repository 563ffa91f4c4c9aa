// Stand-in for the Wwise Unity integration: the result codes of the sound engine's calls.
public enum AKRESULT
{
    AK_Success = 1,
    AK_Fail = 2,
    AK_IDNotFound = 15,
}
