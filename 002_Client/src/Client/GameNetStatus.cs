/*
 * Network task kinds and message kinds, each with explicit codes where None is 0.
 */
namespace Client
{
    public enum TaskType
    {
        None = 0,
        AccountLoginTask = 1,
        LoginQueuingTask = 2,
        NoticeCountDownTask = 3,
        ReconnectTask = 4
    }
    /// <summary>
    /// Message codes 1 to 7 cover login, kicks, queuing and reconnection outcomes.
    /// </summary>
    public enum MessageType
    {
        None = 0,
        AccountLoginSuccess = 1,
        KickRole = 2,
        StopAccountLogin = 3,
        LoginQueuing = 4,
        LoginQueuingCancel = 5,
        ReconnectFailed = 6,
        ReconnectSyncComplete = 7
    }
}
