/*
 * Builds the list of local push notifications as a JSON array and hands it to the native
 * UMengMessage bridge. ClearNotifications starts an empty cache, and AddNotification and
 * AddNotificationString add entries to it. RegisterNotifications then adds entries from the
 * PushMessageAndroidConfig metadata to the same cache and sends "[" plus the cache plus "]" in one
 * call. Until ClearNotifications has run, the cache is null: _AddOneJsonMessage does nothing and
 * RegisterNotifications sends an empty array. Times are written as "yyyy-MM-dd HH:mm:ss", taken
 * from the synced game time for delayed and not-logged-in messages and from the device clock for
 * the common configured ones.
 */
using System;
using System.Text;
using Metadata;
using Unique;
using UnityEngine;
using Object = System.Object;

namespace Client
{
    /// <summary>
    /// UMeng推送客户端通知管理类
    /// </summary>
    [Lua.WrappableAttribute]
    public class UMengMessageManager
    {
        public static readonly UMengMessageManager Instance = new UMengMessageManager();

        /// <summary>
        /// Holds comma-separated JSON objects without the surrounding brackets; stays null until
        /// ClearNotifications is called.
        /// </summary>
        private StringBuilder _notificationStringBuilder;

        /// <summary>
        /// 清空通知消息
        /// </summary>
        public void ClearNotifications()
        {
            // Replacing the builder drops every entry queued so far, including config entries
            // added by an earlier RegisterNotifications.
            _notificationStringBuilder = new StringBuilder();
        }

        /// <summary>
        /// 添加Json格式的数据
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="dateTimeString">发送时间</param>
        /// <param name="repeatingNum">重复次数 > 0</param>
        /// <param name="repeatingInterval">重复间隔 > 1 配合repeatingUnit使用 1年 2月 3日 4时 5分 6秒</param>
        /// <param name="repeatingUnit">重复类型:1为年/2为月/3为日/4为小时/5为分钟/6为秒</param>
        private void _AddOneJsonMessage(string title, string content, string dateTimeString, int repeatingNum,
            int repeatingInterval, int repeatingUnit)
        {
            if (_notificationStringBuilder == null)
            {
                return;
            }

            // A comma goes before every entry except the first, so two calls give {...},{...} and
            // the cache remains a valid list body once wrapped in brackets.
            if (_notificationStringBuilder.Length > 0)
            {
                _notificationStringBuilder.Append(",");
            }

            // Produces one object of the form
            // {"title":"…","text":"…","schedule":"…","repeatingNum":n,"repeatingInterval":n,"repeatingUnit":n},
            // with the strings copied in exactly as given.
            _notificationStringBuilder.Append("{");
            _notificationStringBuilder.Append("\"title\"").Append(":").Append("\"").Append(title).Append("\"").Append(
                ",");
            _notificationStringBuilder.Append("\"text\"").Append(":").Append("\"").Append(content).Append("\"").Append(
                ",");
            _notificationStringBuilder.Append("\"schedule\"").Append(":").Append("\"").Append(dateTimeString)
                .Append("\"").Append(",");
            _notificationStringBuilder.Append("\"repeatingNum\"").Append(":").Append(repeatingNum).Append(",");
            _notificationStringBuilder.Append("\"repeatingInterval\"").Append(":").Append(repeatingInterval).Append(",");
            _notificationStringBuilder.Append("\"repeatingUnit\"").Append(":").Append(repeatingUnit);
            _notificationStringBuilder.Append("}");
        }

        /// <summary>
        /// 添加主动Toast提示播放的通知
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="delaySeconds">播放延迟秒数</param>
        public void AddNotification(string title, string content, int delaySeconds)
        {
            // A zero or negative delay adds nothing, so an immediate notice cannot be queued this
            // way.
            if (delaySeconds <= 0)
            {
                return;
            }

            //不重复
            var repeatingNum = 1;
            //年(不重复)
            var repeatingInterval = 1000000;
            //年
            var repeatingUnit = 1;

            //添加进通知缓存
            var currentDateTimeOffset = GameSyncTimeManager.Instance.GetSyncDateTime();
            // The schedule is the synced game time plus the delay, so a delay of 90 lands one and
            // a half minutes after the current sync time; taking .DateTime drops the offset and
            // keeps the clock time that GetSyncDateTime reports.
            var dateTime = (currentDateTimeOffset.AddSeconds(delaySeconds)).DateTime;
            var dateTimeString = dateTime.ToString("yyyy-MM-dd HH:mm:ss");

            _AddOneJsonMessage(title, content, dateTimeString, repeatingNum, repeatingInterval, repeatingUnit);
        }

        /// <summary>
        /// 把程序传入的字符串添加进通知字符串缓存
        /// </summary>
        /// <param name="notification"></param>
        public void AddNotificationString(string notification)
        {
            // The text is appended as it is, with no separator, so the caller supplies any leading
            // comma and the JSON object itself; unlike _AddOneJsonMessage there is no null check,
            // so ClearNotifications must have run first.
            _notificationStringBuilder.Append(notification);
        }

        /// <summary>
        /// 把配置和缓存中的通知一起注册到原生推送接口
        /// </summary>
        public void RegisterNotifications()
        {
            // Without the config nothing is sent at all, not even an empty array.
            var config = MetadataManager.Instance.GetConfig<PushMessageAndroidConfig>();
            if (config == null)
            {
                return;
            }

            try
            {
                //此函数只增加 _notificationStringBuilder 的缓存 

                var stringBuilder = new StringBuilder();
                stringBuilder.Append("[");

                // Both config loops write into _notificationStringBuilder through
                // _AddOneJsonMessage, so their entries follow whatever was queued earlier, and
                // calling this again without ClearNotifications adds them a second time.
                if (_notificationStringBuilder != null)
                {
                    //比较本地的推送时间是否已经过期，如已经过期就判断并推算出下个周期是什么时候，并写进去
                    for (int i = 0; i < config.commonPushMessages.Length; ++i)
                    {
                        var pushMessage = config.commonPushMessages[i];

                        // new DateTime throws on out-of-range components; the catch below logs it
                        // and the native call is skipped.
                        var pushMessageDateTime = new DateTime(pushMessage.year, pushMessage.month, pushMessage.day,
                            pushMessage.hour, pushMessage.minute, pushMessage.second);
                        var localDateTimeNow = DateTime.Now;
                        // Past times are compared with the device's local clock, not with the
                        // synced game time.
                        if (pushMessageDateTime < localDateTimeNow)
                        {
                            // A past entry with repeatingNum of 1 or less keeps its past time
                            // unchanged, and so does one whose repeatingUnit is outside 1 to 6.
                            if (pushMessage.repeatingNum > 1)
                            {
                                //重复次数大于1
                                var repeatingInterval = pushMessage.repeatingInterval;
                                // Each loop steps forward by the configured interval until the
                                // time is no longer earlier than now, and needs a positive
                                // interval to get there; for example, a daily entry (unit 3,
                                // interval 1) set for 08:00 on an earlier day and checked at 10:30
                                // advances one day at a time to 08:00 on the next day.
                                switch (pushMessage.repeatingUnit)
                                {
                                    case 1:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddYears(repeatingInterval);
                                        }

                                        break;

                                    case 2:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddMonths(repeatingInterval);
                                        }

                                        break;

                                    case 3:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddDays(repeatingInterval);
                                        }

                                        break;

                                    case 4:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddHours(repeatingInterval);
                                        }

                                        break;

                                    case 5:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddMinutes(repeatingInterval);
                                        }

                                        break;

                                    case 6:
                                        while (pushMessageDateTime < localDateTimeNow)
                                        {
                                            pushMessageDateTime = pushMessageDateTime.AddSeconds(repeatingInterval);
                                        }

                                        break;
                                }
                            }
                        }

                        // Only the schedule time is recomputed; the repeat fields are sent as
                        // configured.
                        var dateTimeString = pushMessageDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        _AddOneJsonMessage(pushMessage.title, pushMessage.content, dateTimeString,
                            pushMessage.repeatingNum,
                            pushMessage.repeatingInterval, pushMessage.repeatingUnit);
                    }

                    //未登录的推送消息
                    for (int i = 0; i < config.notLoggedInPushMessages.Length; ++i)
                    {
                        var pushMessage = config.notLoggedInPushMessages[i];

                        var currentDateTimeOffset = GameSyncTimeManager.Instance.GetSyncDateTime();
                        // This default is used only when the unit is not days, and those entries
                        // are skipped anyway.
                        var pushMessageDateTime = DateTime.Now;

                        var change = true;
                        // Only day-based entries are queued, scheduled repeatingInterval days
                        // after the synced time; an interval of 3 schedules the message three days
                        // ahead in game time, and any other unit is dropped.
                        if (pushMessage.repeatingUnit == 3)
                        {
                            //天数
                            pushMessageDateTime = currentDateTimeOffset.AddDays(pushMessage.repeatingInterval).DateTime;
                        }
                        else
                        {
                            change = false;
                        }

                        var dateTimeString = pushMessageDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        if (change)
                        {
                            _AddOneJsonMessage(pushMessage.title, pushMessage.content, dateTimeString,
                                pushMessage.repeatingNum,
                                pushMessage.repeatingInterval, pushMessage.repeatingUnit);
                        }
                    }

                    // Appends the builder's contents: the earlier queued entries plus the config
                    // entries just added.
                    stringBuilder.Append(_notificationStringBuilder);
                }

                stringBuilder.Append("]");

                //发送推送消息到原生接口
                global::UMengMessage.SetLocalMessage(stringBuilder.ToString());
            }
            catch (Exception err)
            {
                // Any failure before the native call, such as a bad config date or a null message
                // array, ends here, and the native call is skipped.
                Debug.LogError("UMengMessage.RefreshNotifications Error:" + err.ToString());
            }
        }

        /// <summary>
        /// 设置应用进行前台消息通知
        /// </summary>
        public void SetNotificaitonOnForeground(bool isShow)
        {
            // Forwards straight to the native bridge; the cache is not involved.
            global::UMengMessage.SetNotificaitonOnForeground(isShow);
        }
    }
}
