/*
 * Collects per-unit damage totals during a battle. As a statistics listener it ignores cast
 * events. Between OnStatisticsStart and OnStatisticsStop it adds each damage amount to the
 * caster's CastDamage and the receiver's ReceiveDamage, keyed by character ID. The first time an
 * ID appears, a CasterDamageRecord is built to describe the unit: ID 0 is filled from the host
 * player, and other units from their battle stage unit, its master and a type-specific parameter
 * array. Stopping keeps the totals readable through CasterDamageRecordDict; only OnStatisticsReset
 * clears them.
 */
using System.Collections.Generic;
using Client;
using Client.Character;
using Client.StageUnits;
using Unique;
using Unique.Skill;
using Unique.StageUnits;
using UnityEngine;

namespace Client
{
    public class CasterDamageStatistics : IBattleStatisticsListener
    {
        /// <summary>
        /// One entry per unit that dealt or took damage since the last reset. Values are structs,
        /// so every change must be written back into the dictionary.
        /// </summary>
        public Dictionary<int, CasterDamageRecord> CasterDamageRecordDict;

        /// <summary>
        /// Damage events that arrive while this is false are dropped.
        /// </summary>
        private bool _started = false;

        public CasterDamageStatistics()
        {
            CasterDamageRecordDict = new Dictionary<int, CasterDamageRecord>();
        }

        public void OnStatisticsStart()
        {
            _started = true;
        }

        public void OnStatisticsStop()
        {
            _started = false;
        }

        /// <summary>
        /// Leaves _started alone, so a reset while running keeps collecting into the emptied
        /// dictionary.
        /// </summary>
        public void OnStatisticsReset()
        {
            CasterDamageRecordDict.Clear();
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

        /// <summary>
        /// Each event updates two entries. For example, 50 damage from unit 0 to unit 12 adds 50 to
        /// entry 0's CastDamage and 50 to entry 12's ReceiveDamage. Self-inflicted damage updates
        /// the same entry twice.
        /// </summary>
        public void AddSkillDamageRecord(DamageRecord damageRecord)
        {
            if (!_started)
            {
                return;
            }
            _AddCasterDamageToRecord(damageRecord);
            _AddReceiveDamageToRecord(damageRecord);
        }

        /// <summary>
        /// Counted the same way as active skill damage, so the totals do not tell passive damage
        /// apart.
        /// </summary>
        public void AddPassiveSkillDamageRecord(DamageRecord damageRecord)
        {
            if (!_started)
            {
                return;
            }
            _AddCasterDamageToRecord(damageRecord);
            _AddReceiveDamageToRecord(damageRecord);
        }


        private void _AddCasterDamageToRecord(DamageRecord damageRecord)
        {
            CasterDamageRecord record = _GetOrCreatCasterDamageRecord(damageRecord.damageInfo.CasterID, damageRecord.CasterUnit);
            record.CastDamage += damageRecord.damageInfo.Damage;
            // The record is a struct copy, so the added damage is lost without this write-back.
            CasterDamageRecordDict[damageRecord.damageInfo.CasterID] = record;
        }

        private void _AddReceiveDamageToRecord(DamageRecord damageRecord)
        {
            CasterDamageRecord record = _GetOrCreatCasterDamageRecord(damageRecord.damageInfo.ReceiverID, damageRecord.ReceiverUnit);
            record.ReceiveDamage += damageRecord.damageInfo.Damage;
            CasterDamageRecordDict[damageRecord.damageInfo.ReceiverID] = record;
        }

        /// <summary>
        /// Returns the stored record for a known ID. Otherwise it builds a record, stores it and
        /// returns a copy, so callers must still write their changes back.
        /// </summary>
        private CasterDamageRecord _GetOrCreatCasterDamageRecord(int unitID, StageUnit stageUnit)
        {
            if (CasterDamageRecordDict.ContainsKey(unitID))
            {
                return CasterDamageRecordDict[unitID];
            }
            CasterDamageRecord record = new CasterDamageRecord();
            // ID 0 is treated as the host player and described from PlayerManager, whatever stage
            // unit was passed in.
            if (unitID == 0)
            {
                record.CasterID = unitID;
                record.MasterID = -1;
                HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
                record.Camp = hostPlayer.Camp;
                record.UnitType = ClientObjectType.HostPlayer;
                record.CastDamage = 0.0f;
                record.ReceiveDamage = 0.0f;
                // Player layout: [career, gender, level, skin style], with the name in StrParam;
                // _SetRecordParma fills players the same way.
                record.IntParams = new int[4];
                record.IntParams[0] = (int) hostPlayer.Career;
                record.IntParams[1] = (int) hostPlayer.Gender;
                record.IntParams[2] = hostPlayer.Level;
                record.IntParams[3] = hostPlayer.SkinStyle;
                record.StrParam = hostPlayer.Name;
            }
            else
            {
                BattleStageUnit battlestageUnit = stageUnit as BattleStageUnit;
                record.CasterID = unitID;
                if (battlestageUnit != null)
                {
                    // MasterID is the owner's character ID when the master is a battle unit,
                    // otherwise -1.
                    StageUnit master = battlestageUnit.GetMaster();
                    if (master != null && master is BattleStageUnit)
                    {
                        BattleStageUnit masterBattleUnit = (master as BattleStageUnit);
                        record.MasterID = masterBattleUnit.ClientCharacter.ID;
                    }
                    else
                    {
                        record.MasterID = -1;
                    }
                    record.Camp = battlestageUnit.ClientCharacter.Camp;
                    _SetRecordParma(ref record, battlestageUnit);
                }
                else
                {
                    // Units that are not battle units get no camp or parameters. UnitType takes
                    // their stage type, or stays 0 when the unit was not found.
                    record.MasterID = -1;
                    if (stageUnit != null)
                    {
                        record.UnitType = stageUnit.type;
                    }
                }
                record.CastDamage = 0.0f;
                record.ReceiveDamage = 0.0f;
            }
            CasterDamageRecordDict.Add(unitID, record);
            return record;
        }

        /// <summary>
        /// Fills UnitType and IntParams according to the unit's numeric type. The record is passed
        /// by ref so the caller's struct is updated.
        /// </summary>
        private void _SetRecordParma(ref CasterDamageRecord record, BattleStageUnit battlestageUnit)
        {
            switch (battlestageUnit.type)
            {
                // Pet units get IntParams [pet ID, level, quality], with 0 for level and quality
                // when the pet detail is missing. When the pet is null, UnitType stays unset.
                case 70:
                    Pet pet = (battlestageUnit as PetUnit).pet;
                    if (pet != null)
                    {
                        record.UnitType = battlestageUnit.type;
                        record.IntParams = new int[3];
                        record.IntParams[0] = pet.PetId;
                        if (pet.singlePetInfo != null && pet.singlePetInfo.Detail != null)
                        {
                            record.IntParams[1] = pet.singlePetInfo.Detail.level;
                            record.IntParams[2] = pet.singlePetInfo.quality;
                        }
                        else
                        {
                            record.IntParams[1] = 0;
                            record.IntParams[2] = 0;
                        }
                    }
                    break;
                // These two types read the same Player fields from a PlayerUnit, using the host
                // player's layout.
                case 65:
                    Player player = (battlestageUnit as PlayerUnit).player;
                    if (player != null)
                    {
                        record.UnitType = battlestageUnit.type;
                        record.IntParams = new int[4];
                        record.IntParams[0] = (int) player.Career;
                        record.IntParams[1] = (int) player.Gender;
                        record.IntParams[2] = player.Level;
                        record.IntParams[3] = player.SkinStyle;
                        record.StrParam = player.Name;
                    }
                    break;
                case 16:
                    Player character = (battlestageUnit as PlayerUnit).player;
                    if (character != null)
                    {
                        record.UnitType = battlestageUnit.type;
                        record.IntParams = new int[4];
                        record.IntParams[0] = (int) character.Career;
                        record.IntParams[1] = (int) character.Gender;
                        record.IntParams[2] = character.Level;
                        record.IntParams[3] = character.SkinStyle;
                        record.StrParam = character.Name;
                    }
                    break;
                // Other types record only their type and leave IntParams null.
                default:
                    record.UnitType = battlestageUnit.type;
                    break;
            }
        }

    }

    /// <summary>
    /// Per-unit damage summary. As a value type, each copy read from the dictionary is independent
    /// of the stored entry.
    /// </summary>
    public struct CasterDamageRecord
    {
        public int CasterID;
        public int MasterID;
        public int UnitType;
        public EffectCampType Camp;
        public float CastDamage;
        public float ReceiveDamage;

        public int[] IntParams;
        public string StrParam;

        /// <summary>
        /// UnitType is shown through its entry in ClientObjectType.ObjectTypes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Caster: {0} Type: {1} Camp: {2} CastDamage: {3} ReceiveDamage: {4} IntParams: {5} StrParam: {6} MasterID {7}",
                CasterID,
                ClientObjectType.ObjectTypes[UnitType],
                Camp,
                CastDamage,
                ReceiveDamage,
                IntParams,
                StrParam,
                MasterID);
        }
    }
}
