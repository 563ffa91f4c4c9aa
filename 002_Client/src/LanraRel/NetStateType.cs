/*
 * Connection states from disconnected through waiting and reconnecting to reconnected.
 */
namespace LanraRel
{
    public enum NetStateType
    {
        Disconnected,

        Connected,

        WaitNetwork,

        Reconnecting,

        Reconnected,
    }
}
