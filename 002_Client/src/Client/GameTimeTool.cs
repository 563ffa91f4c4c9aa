/*
 * Static helpers that do day and offset arithmetic on Unix-epoch milliseconds and return the
 * results as doubles.
 */
using Lua;
using LuaInterface;
using System;
using UnityEngine;

namespace Client {
    [Wrappable]
    public class GameTimeTool {
        private static readonly DateTimeOffset _standardInitTime = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// 获取传入时间的0点utcms
        /// </summary>
        public static double GetOneDayZeroHourUTCMsByUTCMS(long utcMs) {
            TimeSpan span = new TimeSpan(utcMs * 10000);
            DateTimeOffset tmp = _standardInitTime + span;
            // Subtracting the time of day at offset zero gives UTC midnight: 129,600,000 ms (day 1
            // at 12:00) becomes 86,400,000.
            TimeSpan dayStart = span.Subtract(tmp.TimeOfDay);
            return dayStart.TotalMilliseconds;
        }

        public static double GetOneDayZeroHourUTCMsByTimeOff(DateTimeOffset off) {
            TimeSpan span = off.Subtract(_standardInitTime);
            // The time of day is taken in off's own offset, so the result is the UTC instant of
            // midnight local to that offset.
            TimeSpan dayStart = span.Subtract(off.TimeOfDay);
            return dayStart.TotalMilliseconds;
        }

        public static double CalculateUTCTime(long utcMs, int day, int hour, int min, int secode = 0) {
            TimeSpan span = new TimeSpan(utcMs * 10000);
            DateTimeOffset tmp = _standardInitTime + span;
            // Negative arguments move the time backwards.
            tmp = tmp.AddDays(day).AddHours(hour).AddMinutes(min).AddSeconds(secode);
            return tmp.Subtract(_standardInitTime).TotalMilliseconds;
        }
    }
}
