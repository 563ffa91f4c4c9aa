/*
 * Sums damage per source for a training session. A private singleton sits behind the static Start,
 * Stop, Reset and CasterDamageRecordDict. Start clears the records, registers with
 * GameBattleStatistics and begins counting; Stop clears them again and unregisters, so results
 * must be read before stopping. Each damage event is mapped to a key (0 for the hero, a pet-based
 * key for pets, or the master's key for other units), and its damage and timestamps accumulate.
 * TrainingDamageRecord.ToString turns these into damage per second.
 */
using System.Collections.Generic;
using Client;
using Client.StageUnits;
using Client.Stages;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Client
{
    public class TrainingStatistics : IBattleStatisticsListener
    {
        private bool _started = false;
        private Dictionary<int, TrainingDamageRecord> _casterDamageRecordDict;
        private static TrainingStatistics _instance = null;

        public TrainingStatistics()
        {
            _casterDamageRecordDict = new Dictionary<int, TrainingDamageRecord>();
        }

        public static void Start()
        {
            Instance._Start();
        }

        private void _Start()
        {
            Reset();
            GameBattleStatistics.RegistListener(this);
            _started = true;
        }

        public static void Stop()
        {
            Instance._Stop();
        }

        private void _Stop()
        {
            Reset();
            GameBattleStatistics.UnregistListener(this);
            _started = false;
        }

        public static void Reset()
        {
            Instance._Reset();
        }

        private void _Reset()
        {
            _casterDamageRecordDict.Clear();
        }

        /// <summary>
        /// The listener's own start, stop and reset callbacks are ignored; the session is driven
        /// only through the static methods.
        /// </summary>
        public void OnStatisticsStart()
        {
        }

        public void OnStatisticsStop()
        {
        }

        public void OnStatisticsReset()
        {
        }

        public void OnStatisticsTick(float deltaTime)
        {
        }

        public void AddSkillCastRecord(SkillCastRecord record)
        {
        }

        public void AddPassiveSkillCastRecord(SkillCastRecord record)
        {
        }

        public void AddSkillDamageRecord(DamageRecord damageRecord)
        {
            _AddToRecord(damageRecord);
        }

        public void AddPassiveSkillDamageRecord(DamageRecord damageRecord)
        {
            _AddToRecord(damageRecord);
        }

        /// <summary>
        /// Events whose caster maps to -1 are dropped. EndTime moves to the current Time.time on
        /// every hit, while StartTime stays at the first hit.
        /// </summary>
        private void _AddToRecord(DamageRecord damageRecord)
        {
            if (!_started)
            {
                return;
            }
            int key = _GetRecordCasterID(damageRecord.damageInfo.CasterID);
            if (key >= 0)
            {
                TrainingDamageRecord record = _GetOrCreatRecord(key);
                record.EndTime = Time.time;
                record.CastDamage += damageRecord.damageInfo.Damage;
                // The record is a struct copy, so it must be written back to keep the update.
                _casterDamageRecordDict[key] = record;
            }
        }

        /// <summary>
        /// Resolves the key a caster's damage is credited to. A non-zero ID is split into ID/10000
        /// and ID%10000, so 30005 looks up unit (3, 5). A pet maps to 66*10000 plus its PetId, so
        /// PetId 7 gives 660007. Other battle units recurse on their master's character ID until
        /// the chain ends at 0, a pet or -1. Unknown units, non-battle units and units without a
        /// battle master give -1.
        /// </summary>
        private int _GetRecordCasterID(int casterID)
        {
            if (casterID == 0)
            {
                return casterID;
            }
            int tplayerID = casterID/10000;
            int clientID = casterID%10000;
            StageUnit stageUnit = ClientStageUnitManager.Instance.GetStageUnit(tplayerID, clientID);
            if (stageUnit == null || !(stageUnit is BattleStageUnit))
            {
                return -1;
            }
            BattleStageUnit battleStageUnit = stageUnit as BattleStageUnit;
            if (battleStageUnit.type == ClientObjectType.Pet)
            {
                PetUnit pet = battleStageUnit as PetUnit;
                return 66*10000 + pet.pet.PetId;
            }
            BattleStageUnit master = battleStageUnit.GetMaster() as BattleStageUnit;
            if (master == null)
            {
                return -1;
            }
            return _GetRecordCasterID(master.ClientCharacter.ID);
        }

        private TrainingDamageRecord _GetOrCreatRecord(int dKey)
        {
            if (_casterDamageRecordDict.ContainsKey(dKey))
            {
                return _casterDamageRecordDict[dKey];
            }

            TrainingDamageRecord record = new TrainingDamageRecord();
            record.CasterID = dKey;
            // StartTime marks this source's first damage, not the start of the session.
            record.StartTime = Time.time;
            _casterDamageRecordDict.Add(dKey, record);
            return record;
        }

        /// <summary>
        /// The live dictionary, not a copy; Start, Stop and Reset empty it.
        /// </summary>
        public static Dictionary<int, TrainingDamageRecord> CasterDamageRecordDict
        {
            get { return Instance._casterDamageRecordDict; }
        }

        private static TrainingStatistics Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TrainingStatistics();
                }
                return _instance;
            }
        }
    }

    public struct TrainingDamageRecord
    {
        public int CasterID;
        public float CastDamage;
        public float StartTime;
        public float EndTime;

        /// <summary>
        /// Damage per second over the span from first to last hit: 600 damage from 10 s to 13 s
        /// reports 200. With a single hit the two times match and the raw total is shown instead.
        /// Non-zero IDs print ID%10000, so 660007 shows 7.
        /// </summary>
        public override string ToString()
        {
            return string.Format("CasterID: {0}  CastDamage: {1}  StartTime: {2}  EndTime: {3}  Statistics: {4}",
                CasterID != 0 ?   string.Format("MonsterId: {0}", CasterID%10000) : "Hero",
                CastDamage,
                StartTime,
                EndTime,
                !Mathf.Approximately(StartTime, EndTime) ? CastDamage/(EndTime - StartTime) : CastDamage);
        }
    }
}
