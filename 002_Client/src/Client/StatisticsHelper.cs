/*
 * Turns GameBattleStatistics.CasterDamageRecordDict into sorted damage rows for Lua.
 * _GetPlayerAndPetRootID maps each record to a root. Players and pets are their own root, while
 * other units follow MasterID links up to one, so their damage joins the owner's row; records with
 * no root are dropped. GetPVEDamageRecord builds one table and GetPVPDamageRecord one per Blue and
 * Red camp. Both sort with _BattleRecordComparison, which places each pet after its master. Every
 * step reads the shared dictionary live, so it must not change during a call.
 */
namespace Client
{
    using Lua;
    using System;
    using System.Collections.Generic;

    [Lua.Wrappable]
    public static class StatisticsHelper
    {
        public static LuaStatisticsData[] GetPVEDamageRecord()
        {
            Dictionary<int, LuaStatisticsData> rows = new Dictionary<int, LuaStatisticsData>();
            foreach (CasterDamageRecord record in GameBattleStatistics.CasterDamageRecordDict.Values)
            {
                int key = _GetPlayerAndPetRootID(record, record.CasterID);
                if (key >= 0)
                {
                    if (rows.ContainsKey(key))
                    {
                        LuaStatisticsData data = rows[key];
                        data.CastDamage += record.CastDamage;
                        rows[key] = data;
                    }
                    else
                    {
                        // The first record reaching a root seeds the row from the root's own
                        // record, with the damage of the record in hand.
                        LuaStatisticsData item = _CreatLuaStatisticData(GameBattleStatistics.CasterDamageRecordDict[key]);
                        // Example: summon 30 with master 1 is enumerated before player 1. The row
                        // for key 1 is copied from record 1 but starts at 30's damage, say 50.
                        // Record 1 later adds its own 100, giving 150 with nothing counted twice.
                        item.CastDamage = record.CastDamage;
                        rows.Add(key, item);
                    }
                }
            }
            List<LuaStatisticsData> records = new List<LuaStatisticsData>();
            foreach (LuaStatisticsData row in rows.Values)
            {
                records.Add(row);
            }
            records.Sort(new Comparison<LuaStatisticsData>(_BattleRecordComparison));
            return records.ToArray();
        }

        public static LuaPVPStatisticsData GetPVPDamageRecord()
        {
            Dictionary<int, LuaStatisticsData> blueRows = new Dictionary<int, LuaStatisticsData>();
            Dictionary<int, LuaStatisticsData> redRows = new Dictionary<int, LuaStatisticsData>();
            foreach (CasterDamageRecord record in GameBattleStatistics.CasterDamageRecordDict.Values)
            {
                int key = _GetPlayerAndPetRootID(record, record.CasterID);
                if (key >= 0)
                {
                    LuaStatisticsData data;
                    // Camp comes from each contributing record, not from the root, so one root can
                    // get a row in both tables; records of any other camp are skipped.
                    if (record.Camp == Unique.Skill.EffectCampType.Blue)
                    {
                        if (blueRows.ContainsKey(key))
                        {
                            data = blueRows[key];
                            data.CastDamage += record.CastDamage;
                            blueRows[key] = data;
                        }
                        else
                        {
                            data = _CreatLuaStatisticData(GameBattleStatistics.CasterDamageRecordDict[key]);
                            data.CastDamage = record.CastDamage;
                            blueRows.Add(key, data);
                        }
                    }
                    else if (record.Camp == Unique.Skill.EffectCampType.Red)
                    {
                        if (redRows.ContainsKey(key))
                        {
                            data = redRows[key];
                            data.CastDamage += record.CastDamage;
                            redRows[key] = data;
                        }
                        else
                        {
                            data = _CreatLuaStatisticData(GameBattleStatistics.CasterDamageRecordDict[key]);
                            data.CastDamage = record.CastDamage;
                            redRows.Add(key, data);
                        }
                    }
                }
            }
            List<LuaStatisticsData> blueRecords = new List<LuaStatisticsData>();
            foreach (LuaStatisticsData row in blueRows.Values)
            {
                blueRecords.Add(row);
            }
            blueRecords.Sort(new Comparison<LuaStatisticsData>(_BattleRecordComparison));
            List<LuaStatisticsData> redRecords = new List<LuaStatisticsData>();
            foreach (LuaStatisticsData row in redRows.Values)
            {
                redRecords.Add(row);
            }
            redRecords.Sort(new Comparison<LuaStatisticsData>(_BattleRecordComparison));
            return new LuaPVPStatisticsData { buleData = blueRecords.ToArray(), redData = redRecords.ToArray() };
        }

        /// <summary>
        /// Rows hold root IDs, so both records are looked up again to read UnitType and MasterID.
        /// Non-pets order by CasterID. A pet is compared through its MasterID and returns 1 against
        /// its own master, so it lands right after that master; pets of one master order by damage,
        /// highest first. Example: player 3, its pet 12 and player 5 sort as 3, 12, 5, since pet 12
        /// against player 5 gives 3 - 5 = -2.
        /// </summary>
        private static int _BattleRecordComparison(LuaStatisticsData left, LuaStatisticsData right)
        {
            CasterDamageRecord leftRecord = GameBattleStatistics.CasterDamageRecordDict[left.CasterID];
            CasterDamageRecord rightRecord = GameBattleStatistics.CasterDamageRecordDict[right.CasterID];
            if (leftRecord.UnitType == StageUnits.ClientObjectType.Pet)
            {
                if (rightRecord.UnitType == StageUnits.ClientObjectType.Pet)
                {
                    if (leftRecord.MasterID == rightRecord.MasterID)
                    {
                        return right.CastDamage.CompareTo(left.CastDamage);
                    }
                    return (leftRecord.MasterID - rightRecord.MasterID);
                }
                if (leftRecord.MasterID == rightRecord.CasterID)
                {
                    return 1;
                }
                return (leftRecord.MasterID - rightRecord.CasterID);
            }
            if (rightRecord.UnitType == StageUnits.ClientObjectType.Pet)
            {
                if (leftRecord.CasterID == rightRecord.MasterID)
                {
                    return -1;
                }
                return (leftRecord.CasterID - rightRecord.MasterID);
            }
            return (leftRecord.CasterID - rightRecord.CasterID);
        }

        /// <summary>
        /// IntParams is the record's array itself, not a copy; the CastDamage set here is
        /// overwritten by both callers.
        /// </summary>
        private static LuaStatisticsData _CreatLuaStatisticData(CasterDamageRecord record)
        {
            return new LuaStatisticsData
            {
                CasterID = record.CasterID,
                UnitType = record.UnitType,
                CastDamage = record.CastDamage,
                IntParams = record.IntParams,
                StrParam = record.StrParam
            };
        }

        /// <summary>
        /// Walks MasterID links from oriRecord until it reaches a Player, EncounterPlayer,
        /// HostPlayer or Pet record and returns that CasterID, or -1 when the walk cannot finish.
        /// oriID stays the starting caster through every step. Example: unit 30, neither player nor
        /// pet, with master 20, unit 20 with master 1, and player 1 give 1 at depth 2.
        /// </summary>
        private static int _GetPlayerAndPetRootID(CasterDamageRecord oriRecord, int oriID, int depth = 0)
        {
            if ((oriRecord.UnitType != StageUnits.ClientObjectType.Player) && ((oriRecord.UnitType != StageUnits.ClientObjectType.EncounterPlayer) && ((oriRecord.UnitType != StageUnits.ClientObjectType.HostPlayer) && (oriRecord.UnitType != StageUnits.ClientObjectType.Pet))))
            {
                // A record whose master is the starting ID points back to where the walk began, and
                // a walk longer than the record count is in a loop; either way the walk stops to
                // avoid endless recursion.
                if ((oriRecord.MasterID == oriID) || (depth >= GameBattleStatistics.CasterDamageRecordDict.Count))
                {
                    global::Console.Error.WriteLine("宠物错误，末字段有嵌套表示：{0}", oriRecord.ToString());
                    return -1;
                }
                // A master missing from the dictionary also gives -1, with no log line, so that
                // record's damage is left out of every table.
                if (GameBattleStatistics.CasterDamageRecordDict.ContainsKey(oriRecord.MasterID))
                {
                    return _GetPlayerAndPetRootID(GameBattleStatistics.CasterDamageRecordDict[oriRecord.MasterID], oriID, depth + 1);
                }
                return -1;
            }
            return oriRecord.CasterID;
        }
    }
}
