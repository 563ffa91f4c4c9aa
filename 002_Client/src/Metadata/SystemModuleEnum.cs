namespace Metadata
{
    /// <summary>
    /// System modules; a member's name is the key of the Lua unlock table.
    /// </summary>
    public enum SystemModuleEnum
    {
        SMET_RECRUIT,
    }
}
