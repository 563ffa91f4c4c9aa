/// <summary>
/// Load or unload choice for preparation calls, numbered 0 and 1.
/// </summary>
public enum PreparationType
{
    Preparation_Load,
    Preparation_Unload
}
