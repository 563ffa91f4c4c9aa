using System;

namespace Client
{
    /// <summary>
    /// Keeps the server clock that GetSystemTimeRe reports: the UTC milliseconds at sync time, the
    /// server's zone offset (milliseconds) and its start times. Reads add the local time elapsed
    /// since the sync.
    /// </summary>
    [Lua.Wrappable]
    public class GameSyncTimeManager
    {
        public static GameSyncTimeManager Instance = new GameSyncTimeManager();

        private static readonly DateTimeOffset _standardInitTime = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
        private DateTimeOffset _serverUtcAtSync = DateTimeOffset.UtcNow;
        private DateTime _localAtSync = DateTime.UtcNow;
        private int _serverZoneOffset;
        private long _serverStartMS;
        private long _startServerMS;

        public void SyncServerDateTime(long utcMs)
        {
            _serverUtcAtSync = _standardInitTime.AddMilliseconds(utcMs);
            _localAtSync = DateTime.UtcNow;
        }

        public void SyncServerZoneOffset(int offset)
        {
            _serverZoneOffset = offset;
        }

        public void SyncServerStartMS(long serverStartMS)
        {
            _serverStartMS = serverStartMS;
        }

        public void SyncStartServerMS(long startServerMS)
        {
            _startServerMS = startServerMS;
        }

        /// <summary>
        /// The server's current time, shown in the server's zone.
        /// </summary>
        public DateTimeOffset GetSyncDateTime()
        {
            DateTimeOffset utc = _serverUtcAtSync + (DateTime.UtcNow - _localAtSync);
            return utc.ToOffset(TimeSpan.FromMilliseconds(_serverZoneOffset));
        }

        /// <summary>
        /// Time from the server's now to the given UTC milliseconds; negative once it has passed.
        /// </summary>
        public TimeSpan GetTimeSpanToNow(long utcMs)
        {
            return _standardInitTime.AddMilliseconds(utcMs) - GetSyncDateTime();
        }

        public long GetServerStartMS()
        {
            return _startServerMS;
        }
    }
}
