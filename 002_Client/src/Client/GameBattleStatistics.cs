/*
 * Collects battle statistics by forwarding every event to a list of listeners, in list order. The
 * static constructor registers HostPlayerRecord and DamageStatistics, so both receive events from
 * the first call. One shared timer, advanced only by Tick and zeroed by Reset, stamps cast
 * records. Start resets before signalling start, Stop only signals, and CasterDamageRecordDict
 * exposes the damage listener's dictionary to StatisticsHelper.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using Unique;

    public static class GameBattleStatistics
    {
        private static Counter _timer = new Counter(float.PositiveInfinity);
        private static List<IBattleStatisticsListener> listenerList = new List<IBattleStatisticsListener>();
        public static HostPlayerBattleRecord HostPlayerRecord = new HostPlayerBattleRecord();
        public static CasterDamageStatistics DamageStatistics = new CasterDamageStatistics();

        static GameBattleStatistics()
        {
            RegistListener(HostPlayerRecord);
            RegistListener(DamageStatistics);
        }

        public static void AddPassiveSkillCastRecord(int casterID, int skillID, int skillLevel)
        {
            SkillCastRecord record = default(SkillCastRecord);
            record.CasterID = casterID;
            record.SkillID = skillID;
            record.SkillLevel = skillLevel;
            // The timer is truncated to an int, so 3.9 elapsed is stored as 3.
            record.Time = (int) _timer.Current;
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                listener.AddPassiveSkillCastRecord(record);
            }
        }

        public static void AddPassiveSkillDamageRecord(ref Unique.Skill.DamageInfo damageInfo)
        {
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                // A separate DamageRecord is built from damageInfo for each listener.
                DamageRecord record = new DamageRecord(damageInfo);
                listener.AddPassiveSkillDamageRecord(record);
            }
        }

        public static void AddSkillCastRecord(int casterID, int skillID, int skillLevel)
        {
            SkillCastRecord record = default(SkillCastRecord);
            record.CasterID = casterID;
            record.SkillID = skillID;
            record.SkillLevel = skillLevel;
            record.Time = (int) _timer.Current;
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                listener.AddSkillCastRecord(record);
            }
        }

        public static void AddSkillDamageRecord(ref Unique.Skill.DamageInfo damageInfo)
        {
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                DamageRecord record = new DamageRecord(damageInfo);
                listener.AddSkillDamageRecord(record);
            }
        }

        /// <summary>
        /// Duplicates are ignored, so a listener gets each event once. Listeners must not register
        /// or unregister from inside a callback run by a foreach here, since changing a List during
        /// foreach throws InvalidOperationException.
        /// </summary>
        public static void RegistListener(IBattleStatisticsListener listener)
        {
            if (!listenerList.Contains(listener))
            {
                listenerList.Add(listener);
            }
        }

        public static void Reset()
        {
            _timer.Reset();
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                listener.OnStatisticsReset();
            }
        }

        public static void Start()
        {
            // Listeners therefore see OnStatisticsReset before OnStatisticsStart.
            Reset();
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                listener.OnStatisticsStart();
            }
        }

        public static void Stop()
        {
            // Stop leaves the timer and records untouched, and Tick still advances the timer
            // afterwards.
            foreach (IBattleStatisticsListener listener in listenerList)
            {
                listener.OnStatisticsStop();
            }
        }

        public static void Tick(float deltaTime)
        {
            _timer.Increase(deltaTime);
            // The count is read once, so a listener added during this loop is first ticked on the
            // next call.
            int count = listenerList.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    IBattleStatisticsListener listener = listenerList[i];
                    listener.OnStatisticsTick(deltaTime);
                }
            }
        }

        public static void UnregistListener(IBattleStatisticsListener listener)
        {
            // Removing a listener that was never added does nothing.
            if (listenerList.Contains(listener))
            {
                listenerList.Remove(listener);
            }
        }

        public static Dictionary<int, CasterDamageRecord> CasterDamageRecordDict
        {
            get
            {
                return DamageStatistics.CasterDamageRecordDict;
            }
        }
    }
}
