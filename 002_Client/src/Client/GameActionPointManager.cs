/*
 * Watches the synchronized clock on each Tick to detect hour and minute rollovers. Both trackers
 * start at -1, so the first Tick only records the current hour and minute. A later hour change
 * asks the server to restore points when the host player is below the maximum. A minute change
 * raises OnMiniteChanged with the new minute.
 */
using Lua;
using System;

using UnityEngine;

namespace Client
{
    //体力自动恢复相关
    [Wrappable]
    public class GameActionPointManager
    {
        public static GameActionPointManager Instance;

        private GameActionPointManager()
        {
            _preHour = -1;
            _preMinute = -1;
        }

        static GameActionPointManager()
        {
            Instance = new GameActionPointManager();
        }

        public event Action<int> OnMiniteChanged;

        public void Tick(float deltaTime)
        {
            _dateTime = GameSyncTimeManager.Instance.GetSyncDateTime();
            if (_preHour == -1)
            {
                _preHour = _dateTime.Hour;
            }
            if (_preMinute == -1)
            {
                _preMinute = _dateTime.Minute;
            }

            // Hour and minute are checked independently, so going from 10:59 to 11:00 sends the
            // restore request and raises the minute event in the same Tick.
            if (_dateTime.Hour != _preHour)
            {
                _preHour = _dateTime.Hour;
                _RequireFishingPoint();
            }
            if (_dateTime.Minute != _preMinute)
            {
                _preMinute = _dateTime.Minute;
                if (null != OnMiniteChanged)
                {
                    OnMiniteChanged(_preMinute);
                }

            }
        }

        private void _RequireFishingPoint()
        {
            var player = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // No request is sent when there is no host player or the player is already at
            // FPMaxValue; otherwise the current value goes with the request.
            if (player != null && player.FishingPoint < player.FPMaxValue)
            {
                Game.Instance.NetSend.Send_RequireFPRestore(player.FishingPoint);
            }
        }

        private DateTimeOffset _dateTime;
        private int _preHour;
        private int _preMinute;

        public Int32 PreMinute { get { return _preMinute; } }
    }
}
