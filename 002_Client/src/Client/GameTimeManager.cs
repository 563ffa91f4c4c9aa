/*
 * Keeps a client-side estimate of server time from a single sync. SyncServerTime stores the
 * server's UTC milliseconds and reads the device clock at that moment, and each later "current"
 * time is that UTC plus the device time elapsed since then, shifted by _serverZone milliseconds
 * into server-local time. The server start time, and later the role creation time, are snapped
 * back to the most recent 04:00 server-local refresh and stored as UTC. Tick counts down to the
 * end of each hour, and CheckHourChanged notifies C# and Lua listeners when the server-local hour
 * advances. ClearServerTime and ClearRoleTime restore the sentinels that make the getters return
 * -1, null or MinValue.
 */
using Lua;
using LuaInterface;
using System;
using UnityEngine;

namespace Client {
    [Wrappable]
    public class GameTimeManager {
        /// <summary>
        /// 服务器相关的时间说明：
        ///     UTC(毫秒),
        ///     本地计算的 当前服务器时间(日期格式 带时区) 以下简称 本地时间
        ///     上述时间的转换见 测试中的第2条
        /// 例：当前UTC-ms = 1459994400000，服务器每天的刷新时间 serverRefreshTime = 4点
        /// </summary>
        public GameTimeManager() {
            // Each -1 means "not known yet". Getters guarded by _serverZone > 0 return -1 or null
            // until SyncServerTime supplies a positive zone offset.
            _curHour = -1;
            _curServerTimeInfo = new int[7];
            _serverZone = -1;
            _serverStartMS = -1;
            _roleStartMS = -1;
        }

        /// <summary>
        /// This must run before any getter. DateTime.Now is saved as the baseline that
        /// GetCurUTCTimeOff measures elapsed time from. The snapped server start is then recomputed
        /// and the hour check is rescheduled at once.
        /// </summary>
        public void SyncServerTime(long utcMs, int serverZone, long serverStartMS, long startServerMS) {
            _gameStartTime = System.DateTime.Now;
            _serverZone = serverZone;
            _serverStartMS = serverStartMS;
            _curUTCOffTime = _standardInitTime.AddMilliseconds(utcMs);
            RestServerStartForCalculate();
            CheckHourChanged();
        }

        private void RestServerStartForCalculate() {
            // Milliseconds times 10000 gives 100-nanosecond ticks, so this is the server start
            // counted from the Unix epoch, which is then shifted into server-local time.
            System.DateTimeOffset s = _standardInitTime + new TimeSpan(_serverStartMS * 10000);
            System.DateTimeOffset s2 = s.AddMilliseconds(_serverZone);
            int hour = s2.Hour;
            // A time at or after 04:00 snaps to 04:00 of the same day, and an earlier time snaps
            // to midnight minus 20 hours, which is 04:00 of the previous day. With an 8-hour zone,
            // 18:00 UTC on day 1 is 02:00 local on day 2, which snaps to 04:00 local on day 1 and
            // is stored as 20:00 UTC on day 0.
            if (hour >= _serverRefreshTime) {
                s2 = s2.Subtract(s2.TimeOfDay).AddHours(_serverRefreshTime);
            } else {
                s2 = s2.Subtract(s2.TimeOfDay).AddHours(-20);
            }
            _serverStartForCalculateUTCOff = s2.Subtract(new TimeSpan(_serverZone * 10000));
        }

        public long GetServerStartUTCForCalculateMs() {
            // The field's default value compares equal to MinValue, so this returns -1 both before
            // the first sync and after ClearServerTime.
            if (_serverStartForCalculateUTCOff != DateTimeOffset.MinValue) {
                TimeSpan s = _serverStartForCalculateUTCOff.Subtract(_standardInitTime);
                return (long)s.TotalMilliseconds;
            }
            return -1;
        }

        private void ResetRoleCreateForCalculate() {
            // This applies the same refresh-hour snapping to the selected role's creation
            // milliseconds and depends on _serverZone from an earlier sync. Without role info it
            // only logs, and _roleStartMS stays negative.
            Account.Role r = Account.AccountManager.Instance.CurrentRole;
            if (r != null && r.SelectedRoleShowInfo != null) {
                _roleStartMS = r.SelectedRoleShowInfo.createMS;
                System.DateTimeOffset s = _standardInitTime + new TimeSpan(_roleStartMS * 10000);
                System.DateTimeOffset s2 = s.AddMilliseconds(_serverZone);
                int hour = s2.Hour;
                if (hour >= _serverRefreshTime) {
                    s2 = s2.Subtract(s2.TimeOfDay).AddHours(_serverRefreshTime);
                } else {
                    s2 = s2.Subtract(s2.TimeOfDay).AddHours(-20);
                }
                _roleStartForCalculateUTCOff = s2.Subtract(new TimeSpan(_serverZone * 10000));
            } else {
                global::Console.Error.WriteLine("GameTimeManager roleCreateForCalculate error：no SelectedRoleShowInfo");
            }
        }

        public long GetRoleCreateUTCForCalculateMs() {
            if (_serverZone > 0) {
                // The value is computed on the first call after a sync or after ClearRoleTime.
                // While _roleStartMS stays negative, each call tries again.
                if (_roleStartMS < 0) {
                    ResetRoleCreateForCalculate();
                }
                TimeSpan s = _roleStartForCalculateUTCOff.Subtract(_standardInitTime);
                return (long)s.TotalMilliseconds;
            }
            return -1;
        }

        #region time
        private DateTimeOffset GetCurUTCTimeOff() {
            if (_gameStartTime != DateTime.MinValue) {
                // Elapsed time comes from DateTime.Now, so changing the device clock after the
                // sync moves this estimate too.
                TimeSpan s = System.DateTime.Now.Subtract(_gameStartTime);
                return _curUTCOffTime + s;
            }
            return DateTimeOffset.MinValue;
        }

        public long GetCurUTCTimeMS() {
            DateTimeOffset dto = GetCurUTCTimeOff();
            if (dto != DateTimeOffset.MinValue) {
                return (long)(dto.Subtract(_standardInitTime).TotalMilliseconds);
            }
            return -1;
        }

        public DateTimeOffset GetCurServerTimeOff() {
            DateTimeOffset dto = GetCurUTCTimeOff();
            if (_curUTCOffTime != DateTimeOffset.MinValue) {
                return dto.AddMilliseconds(_serverZone);
            }
            return DateTimeOffset.MinValue;
        }

        /// <summary>
        /// 服务器端当前时间信息
        /// 0-6：年 月 日 时 分 周（1至7表示周一至周日） 秒
        /// </summary>
        public int[] GetCurServerTimeInfo() {
            // The result is the shared _curServerTimeInfo array, which every call overwrites, so
            // callers that keep the values must copy them. DayOfWeek's Sunday value of 0 is
            // remapped to 7, so Monday to Sunday read 1 to 7.
            DateTimeOffset serverOff = GetCurServerTimeOff();
            if (serverOff != DateTimeOffset.MinValue) {
                int week = (int)serverOff.DayOfWeek;
                if (week == 0) {
                    week = 7;
                }
                this._curServerTimeInfo[0] = serverOff.Year;
                this._curServerTimeInfo[1] = serverOff.Month;
                this._curServerTimeInfo[2] = serverOff.Day;
                this._curServerTimeInfo[3] = serverOff.Hour;
                this._curServerTimeInfo[4] = serverOff.Minute;
                this._curServerTimeInfo[5] = week;
                this._curServerTimeInfo[6] = serverOff.Second;
                return this._curServerTimeInfo;
            }
            return null;
        }

        /// <summary>
        /// "Local" here means server-local, the same UTC plus _serverZone value that
        /// GetCurServerTimeOff returns. GetCurLocalTimeInfo builds a new array each time and leaves
        /// out seconds.
        /// </summary>
        private DateTimeOffset GetCurLocalTime() {
            DateTimeOffset dto = GetCurUTCTimeOff();
            if (dto != DateTimeOffset.MinValue) {
                return dto.AddMilliseconds(_serverZone);
            }
            return DateTimeOffset.MinValue;
        }

        /// <summary>
        /// 游戏端当前时间信息
        /// 0-5：年 月 日 时 分 周（1至7表示周一至周日）
        /// </summary>
        public int[] GetCurLocalTimeInfo() {
            DateTimeOffset local = GetCurLocalTime();
            if (local != DateTimeOffset.MinValue) {
                int week = (int)local.DayOfWeek;
                if (week == 0) {
                    week = 7;
                }
                return new int[] { local.Year, local.Month, local.Day, local.Hour, local.Minute, week };
            }
            return null;
        }

        /// <summary>
        /// 由总体时间 获取时间戳
        /// </summary>
        public long GetUTCMSByTimeInfoContainServerZone(int year, int month, int day, int hour, int min) {
            try {
                if (_serverZone > 0) {
                    // The inputs are read as server-local wall time: the date is built at offset
                    // zero and then the zone is subtracted. With an 8-hour zone, 12:00 gives the
                    // UTC milliseconds of 04:00 that day. Out-of-range inputs make the constructor
                    // throw, which is logged and gives -1.
                    DateTimeOffset tarObject = new DateTimeOffset(year, month, day, hour, min, 0, TimeSpan.Zero);
                    return (long)(tarObject.Subtract(_standardInitTime).TotalMilliseconds - _serverZone);
                }
            } catch (Exception e) {
                global::Console.Error.WriteLine("时间不合法：{0}", e.ToString());
            }
            return -1;
        }

        /// <summary>
        /// 获取当前time上的时间信息(包含时区)
        /// </summary>
        public int[] GetLocalTimeInfoByUTCMS(long utcMs) {
            if (_serverZone > 0) {
                DateTimeOffset tmp = _standardInitTime + new TimeSpan(utcMs * 10000);
                DateTimeOffset local = tmp.AddMilliseconds(_serverZone);
                int week = (int)local.DayOfWeek;
                if (week == 0) {
                    week = 7;
                }
                return new int[] { local.Year, local.Month, local.Day, local.Hour, local.Minute, week };
            }
            return null;
        }

        /// <summary>
        /// 获取当前time上的时间信息(包含时区)
        /// </summary>
        public int[] GetLocalTimeInfoByServerMS(long serverMs) {
            if (_serverZone > 0) {
                TimeSpan span = new TimeSpan(serverMs * 10000);
                // Subtracting the zone turns a server-local millisecond count into UTC, and
                // GetLocalTimeInfoByUTCMS then adds it back. The result is the wall-clock parts of
                // serverMs counted from the epoch.
                long utcms = (long)(span.TotalMilliseconds - _serverZone);
                return GetLocalTimeInfoByUTCMS(utcms);
            }
            return null;
        }

        /// <summary>
        /// 删除角色时清理
        /// </summary>
        public void ClearRoleTime() {
            // Resetting this makes the next GetRoleCreateUTCForCalculateMs recompute from the
            // current role. Lua is then notified through ClearRoleTime on the regist table.
            _roleStartMS = -1;
            _roleStartForCalculateUTCOff = DateTimeOffset.MinValue;
            LuaFunction f = LuaManager.Instance.GetLuaFunction(LuaConstants.CoreCoreModuleLuaUIOpenRegist);
            LuaTable t = f.CallFunc("regist").GetObject() as LuaTable;
            LuaFunction f2 = t.GetFunction("ClearRoleTime");
            f2.CallAction();
        }

        /// <summary>
        /// 登出时清理
        /// </summary>
        public void ClearServerTime() {
            // All sync sentinels are restored, so getters go back to -1, null or MinValue and
            // CheckHourChanged returns early. _curHour is not reset, so the first check after the
            // next sync compares against the hour seen before logout.
            _curUTCOffTime = DateTimeOffset.MinValue;
            _gameStartTime = DateTime.MinValue;
            _serverZone = -1;
            _serverStartMS = -1;
            _serverStartForCalculateUTCOff = DateTimeOffset.MinValue;
            LuaFunction f = LuaManager.Instance.GetLuaFunction(LuaConstants.CoreCoreModuleLuaUIOpenRegist);
            LuaTable t = f.CallFunc("regist").GetObject() as LuaTable;
            LuaFunction f2 = t.GetFunction("ClearServerTime");
            f2.CallAction();
        }

        public void Tick(float deltaTime) {
            // The field starts at 0, so the first tick only decrements it. Before a sync,
            // CheckHourChanged returns without setting a new delay, so the check runs on every
            // tick.
            if (nextCheckHourChangedRemainSeconds < 0) {
                CheckHourChanged();
            } else {
                nextCheckHourChangedRemainSeconds -= deltaTime;
            }
        }

        private void CheckHourChanged() {
            if (_gameStartTime == DateTime.MinValue) {
                return;
            }
            DateTimeOffset off = GetCurLocalTime();
            // From minute 57 on, the next check is set for the start of the next minute, so the
            // rollover is seen within a minute. Before minute 57 the wait runs to minute 57,
            // capped at 300 s: at 10:20 the wait is 2,220 s and is cut to 300, at 10:55 it is 120
            // s, and at 10:58:40 it is 20 s.
            if (off.Minute >= 57) {
                nextCheckHourChangedRemainSeconds = 60 - off.Second;
            } else {
                nextCheckHourChangedRemainSeconds = (57 - off.Minute) * 60;
                if (nextCheckHourChangedRemainSeconds >= 300f) {    // 300s
                    nextCheckHourChangedRemainSeconds = 300f;
                }
            }

            // The first reading only records the hour. After that, listeners are notified only
            // when the new hour is exactly one more modulo 24, such as 23 to 0. A jump of two or
            // more hours, or no change, just updates _curHour.
            if (_curHour == -1) {
                _curHour = off.Hour;
            } else {
                bool bFireEvent = false;
                if ((_curHour + 1) % 24 == off.Hour) {
                    bFireEvent = true;
                }
                _curHour = off.Hour;
                if (bFireEvent) {
                    global::Console.WriteLine("Hour Changed ... " + _curHour + " " + off);
                    // C# listeners get the event immediately. Lua's GameTimeManager_OnHourChanged
                    // is called only after Lua initialization is done, and only if both the table
                    // and the function exist.
                    GameEventManager.Instance.FireEvent(new GameEvent.HourChangedEvent(_curHour), GameEventManager.Usage.Immediate);
                    if (Game.Instance.IsInitialLuaDone) {
                        LuaFunction f = LuaManager.Instance.GetLuaFunction(LuaConstants.CoreCoreModuleLuaUIOpenRegist);
                        LuaTable t = f.CallFunc("regist").GetObject() as LuaTable;
                        if (t != null) {
                            LuaFunction f1 = t.GetFunction("GameTimeManager_OnHourChanged");
                            if (f1 != null) {
                                f1.CallAction(_curHour);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region delay notify
        private float nextCheckHourChangedRemainSeconds;
        private int _curHour;
        readonly private int[] _curServerTimeInfo;
        #endregion

        private DateTimeOffset _curUTCOffTime;          //当前的utc时间
        private DateTime _gameStartTime;                //当前的utc到游戏空间的时间

        #region server time
        /// <summary>
        /// Milliseconds added to UTC to get server-local time. Getters treat zero or below as
        /// unsynced.
        /// </summary>
        private long _serverZone;                       //与服务器的时间差
        private long _serverStartMS;                    //服务器开始时间utc-ms，不断刷新
        private DateTimeOffset _serverStartForCalculateUTCOff;  //服务器刷新时间(utc-ms)
        #endregion

        #region role time
        private long _roleStartMS;                       //角色创建时间utc-ms
        private DateTimeOffset _roleStartForCalculateUTCOff;    //角色创建刷新时间(utc-ms)
        #endregion

        #region const
        /// <summary>
        /// The Unix epoch at offset zero, which every millisecond value here counts from.
        /// </summary>
        private static readonly DateTimeOffset _standardInitTime = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
        private static readonly int _serverRefreshTime = 4;
        #endregion

        public static GameTimeManager Instance = new GameTimeManager();
    }
}
