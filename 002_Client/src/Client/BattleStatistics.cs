/*
 * Listener contract for battle statistics: start, stop, reset and per-frame ticks, plus records of
 * active and passive skill casts and damage.
 */
namespace Client
{
    public interface IBattleStatisticsListener
    {
        void OnStatisticsStart();
        void OnStatisticsStop();
        void OnStatisticsReset();
        void OnStatisticsTick(float deltaTime);
        void AddSkillCastRecord(SkillCastRecord record);
        void AddPassiveSkillCastRecord(SkillCastRecord record);
        /// <summary>
        /// Damage methods take DamageRecord, not the SkillDamageRecord struct declared below.
        /// </summary>
        void AddSkillDamageRecord(DamageRecord damageInfo);
        void AddPassiveSkillDamageRecord(DamageRecord damageInfo);
    }
    public struct SkillCastRecord
    {
        public int CasterID;
        public int SkillID;
        public int SkillLevel;
        public int Time;
    }
    public struct SkillDamageRecord
    {
        public int CasterID;
        public int ReceiverID;
        public int SkillID;
        public int SkillLevel;
        public int Damage;
    }
}
