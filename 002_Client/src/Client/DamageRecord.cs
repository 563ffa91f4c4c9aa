/*
 * Pairs a DamageInfo with the stage units of its caster and receiver. The units are looked up by
 * character ID through ClientStageUnitManager on first access and then cached.
 */
using Client.StageUnits;
using Unique;
using Unique.Skill;
using Unique.StageUnits;

namespace Client
{
    public class DamageRecord
    {
        public DamageRecord(DamageInfo info)
        {
            damageInfo = info;
        }

        public DamageInfo damageInfo { get; private set; }

        private StageUnit _casterUnit;
        public StageUnit CasterUnit
        {
            get
            {
                // A null result is not cached, so a later read retries the lookup.
                if (_casterUnit == null)
                {
                    _casterUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(damageInfo.CasterID);
                }
                return _casterUnit;
            }
        }

        private StageUnit _receiverUnit;
        public StageUnit ReceiverUnit
        {
            get
            {
                if (_receiverUnit == null)
                {
                    _receiverUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(damageInfo.ReceiverID);
                }
                return _receiverUnit;
            }
        }
    }
}
