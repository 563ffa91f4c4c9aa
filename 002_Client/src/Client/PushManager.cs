/*
 * Keeps one PushManager, reachable only through Instance because the constructor is private, and
 * exposes it to Lua through the Wrappable attribute for scheduling and clearing local
 * notifications.
 */
namespace Client
{
    /// <summary>
    /// 推送管理类，负责在适当时机调用平台接口
    /// </summary>
    [Lua.WrappableAttribute]
    public class PushManager
    {
        public static readonly PushManager Instance = new PushManager();

        private PushManager()
        {
        }

        public void ScheduleLocalNotifications()
        {
        }

        public void ScheduleLocalNotification(string title, string content, int delaySeconds)
        {
        }

        public void CleanNotifications()
        {
        }
    }
}
