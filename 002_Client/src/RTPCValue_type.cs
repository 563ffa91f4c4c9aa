/// <summary>
/// Where an RTPC value is taken from; Default is 0, Unavailable 3.
/// </summary>
public enum RTPCValue_type
{
    RTPCValue_Default = 0,
    RTPCValue_Global,
    RTPCValue_GameObject,
    RTPCValue_Unavailable
}
