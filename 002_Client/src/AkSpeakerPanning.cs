/// <summary>
/// Two three-member enums numbered 0 to 2: multi-position modes and a parallel set of label names.
/// </summary>
public enum MultiPositionType
{
    MultiPositionType_SingleSource,
    MultiPositionType_MultiSources,
    MultiPositionType_MultiDirections
}
public enum MultiPositionTypeLabel
{
    Simple_Mode,
    Large_Mode,
    MultiPosition_Mode
}
