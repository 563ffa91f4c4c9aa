/// <summary>
/// Enumerations for sound-engine calls: actions on events, bus and node kinds, channel ordering and
/// configuration, connection flags, fade curves, sequence modes, group types, panning rules and
/// position sources.
/// </summary>
public enum AkActionOnEventType
{
    AkActionOnEventType_Stop,
    AkActionOnEventType_Pause,
    AkActionOnEventType_Resume,
    AkActionOnEventType_Break,
    AkActionOnEventType_ReleaseEnvelope
}
public enum AkBusType
{
    /// <summary>
    /// Master is 1, so Primary follows as 2 and no member is 0; a default-initialized value matches
    /// neither.
    /// </summary>
    AkBusType_Master = 1,
    AkBusType_Primary,
}
public enum AkChannelOrdering
{
    ChannelOrdering_Standard,
    ChannelOrdering_RunTime
}
/// <summary>
/// Direct is 0 and each send kind is its own bit, so values combine with |.
/// </summary>
public enum AkConnectionType
{
    ConnectionType_Direct = 0,
    ConnectionType_GameDefSend = (1 << 0),
    ConnectionType_UserDefSend = (1 << 1),
    ConnectionType_CrossDeviceSend = (1 << 2)
}
public enum AkCurveInterpolation
{
    AkCurveInterpolation_Log3,
    AkCurveInterpolation_Sine,
    AkCurveInterpolation_Log1,
    AkCurveInterpolation_InvSCurve,
    AkCurveInterpolation_Linear,
    AkCurveInterpolation_SCurve,
    AkCurveInterpolation_Exp1,
    AkCurveInterpolation_SineRecip,
    AkCurveInterpolation_Exp3,
    /// <summary>
    /// LastFadeCurve aliases Exp3 (8) to mark the end of the fade curves; Constant is pinned to 9
    /// just after it.
    /// </summary>
    AkCurveInterpolation_LastFadeCurve = AkCurveInterpolation_Exp3,
    AkCurveInterpolation_Constant = 9
}
public enum DynamicSequenceType
{
    DynamicSequenceType_SampleAccurate,
    DynamicSequenceType_NormalTransition
}
public enum AkGroupType
{
    AkGroupType_Switch,
    AkGroupType_State
}
public enum AkNodeType
{
    AkNodeType_Default,
    AkNodeType_Bus
}
public enum AkPanningRule
{
    AkPanningRule_Speakers,
    AkPanningRule_Headphones
}
public enum AkPositionSourceType
{
    AkUserDef,
    AkGameDef,
}
public enum AkChannelConfigType
{
    AK_ChannelConfigType_Anonymous = 0,
    AK_ChannelConfigType_Standard,
    AK_ChannelConfigType_Ambisonic
}
