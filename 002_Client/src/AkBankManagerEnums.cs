/// <summary>
/// Bank content choice, structure only or all, plus bit-flag error levels where All combines
/// Message and Error.
/// </summary>
public enum AkBankContent
{
    AkBankContent_StructureOnly,
    AkBankContent_All
}
public enum ErrorLevel
{
    ErrorLevel_Message = 1 << 0,
    ErrorLevel_Error = 1 << 1,
    ErrorLevel_All = ErrorLevel_Message | ErrorLevel_Error
}
