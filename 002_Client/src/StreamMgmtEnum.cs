/// <summary>
/// API and memory-pool flags; AllocMask and BlockMgmtMask equal the single bits they cover.
/// </summary>
public enum AkAudioAPI
{
    AkAPI_Default = 1,
    AkAPI_Dummy = 4
}
public enum AkMemPoolAttributes
{
    AkNoAlloc = 0,
    AkMalloc = 1,
    AkAllocMask = 1,
    AkFixedSizeBlocksMode = 8,
    AkBlockMgmtMask = 8
}
