/*
 * Network state events; the only one asks to stop reconnecting.
 */
namespace LanraRel
{
    public enum NetStateEvent
    {
        StopReconnect,
    }
}
