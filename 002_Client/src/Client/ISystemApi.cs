namespace Client
{
    /// <summary>
    /// The platform API each platform's SystemApi provides; callers use SystemApi directly, so no
    /// member is called through the interface.
    /// </summary>
    public interface ISystemApi
    {
    }
}
