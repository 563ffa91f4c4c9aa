/*
 * Result of a connection attempt: unknown (the zero default), failed or success.
 */
namespace LanraRel
{
    public enum ConnectState
    {
        Unkonw,
        Failed,
        Success,
    }
}
